/*
 * Code-behind for the knowledgebase actions page: each load checks the current user against the
 * HelpdeskUser permission, then passes the same sender and event arguments to
 * LS.CF.KnowledgebaseActions.Load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LS.CF;
using LS;

public partial class Knowledgebase_Knowledgebase_KnowledgebaseActions : LS.NoViewStatePage
{


    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.HelpdeskUser);
        LS.CF.KnowledgebaseActions.Load(sender, e);
    }
}
