/*
 * Serves the knowledgebase actions page: each load first checks the current user for the
 * knowledgebase-rights permission, then hands the request to a shared handler in LS.CF.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;
using System.Net.Mail;
using LS.Data;

/// <summary>
/// IRequiresSessionState gives the page read-write session access for the request.
/// </summary>
public class Knowledgebase_Knowledgebase_KnowledgebaseActions : LS.NoViewStatePage, IRequiresSessionState
{
    protected HtmlForm Form1;
    protected HtmlForm addkbfrm;
    protected HtmlForm kbeditfrm;

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)base.Context.Profile;
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)base.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Kept ahead of the Load call so the permission check runs before any action is handled.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.KB_Rights_Allow);
        // Sender and event arguments are passed through unchanged.
        LS.CF.KnowledgebaseActions.Load(sender, e);
    }
}
