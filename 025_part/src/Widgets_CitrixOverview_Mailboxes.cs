/*
 * Checks the widget view permission, then hands the page's fields to a shared loader that sets the
 * domain filter, mailbox count and the list of fullest mailboxes.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using LS;
using LS.Models;
using LS.Models.Exchange;
using LS.DBObject;


/// <summary>
/// Code behind for this widget
/// </summary>
public partial class Widgets_CitrixOverview_Mailboxes : LS.BaseControl
{
	public string DomainFilter;
	public int TopMailboxes;
	public List<ExchangeMailbox> FullestMailboxes;

	#region Event Handlers
	/// <summary>
	/// Event handler called when the page loads
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		// The permission check runs before the loader, so no mailbox data is loaded ahead of it.
		LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Widgets_View);

		// Passing by ref lets the loader assign these fields in place instead of returning values.
		LS.Widgets.ExchangeFullestMailboxes.Load(sender, e, ref WidgetForm, ref DomainFilter, ref TopMailboxes, ref FullestMailboxes);
    }

    #endregion
}
