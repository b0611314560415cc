/*
 * Web user control for an iframe widget: on load it sends users who lack the widget-view
 * permission and are not agents to the no-access page, then lets Widgets.Iframe.Load fill its form
 * and public fields, and translates the save caption.
 */
using System;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ASP;
using LS;

public class Widgets_Site : LS.BaseControl, IRequiresSessionState, IReadOnlySessionState
{
	public string Title;

	public bool dailyURL;

	protected Button save;

	protected HtmlForm WidgetForm;

	protected DefaultProfile Profile => (DefaultProfile)base.Context.Profile;

	protected global_asax ApplicationInstance => (global_asax)base.Context.ApplicationInstance;

	public string url = "";

	public int height = 300;

	public string[] URLs = new string[7];

	public string UrlUsed = "";

	protected void Page_Load(object sender, EventArgs e)
	{
		// Redirects only when both checks fail.
		if (!User.Current().IsInRole(Enums.Permission.ViewWidgets) && !User.Current().IsAgent())
		{
			base.Response.Redirect(General.PathPrefix() + "noaccess.aspx?failed=1&permissions=" + Models.WebUser.GetPermissionDescription(Enums.Permission.ViewWidgets) + "%20or%20Agent%20Permissions");
		}
		Title = "iFrame";
		// Passed by ref so Load can overwrite each value, including the default "iFrame" title.
		Widgets.Iframe.Load(ref WidgetForm, ref url, ref height, ref Title, ref URLs, ref dailyURL, ref UrlUsed);
		save.Text = Tr.Do("Save Settings");
	}
}
