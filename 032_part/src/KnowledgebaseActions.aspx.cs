/*
 * Handles loading the knowledgebase actions page: it first checks the current user's role for the
 * knowledgebase options permission, then passes the page's load event to a shared handler.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;


public partial class Knowledgebase_Knowledgebase_KnowledgebaseActions : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.KnowledgebaseOptions);
        LS.CF.KnowledgebaseActions.Load(sender, e);
    }
}
