/*
 * On load, checks the current user for the KnowledgebaseViewer permission, then exposes the
 * knowledgebase categories, the application-wide "hdsetup" table and the article limit as public
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS.Controllers.Helpdesk;
using LS.Models.Helpdesk;

public class Knowledgebase_Knowledgebase_Default : LS.NoViewStatePage
{
    public Dictionary<int, KBCategory> kbcategories;
    public DataTable kbsetup;
    public int maxkbarticles;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.KnowledgebaseViewer);
        kbcategories = KBCategoryController.GetClonedCachedKbCategories();
        kbsetup = (DataTable)Application["hdsetup"];
        // Reads the same "hdsetup" table as kbsetup, taking row 0 only; int.Parse throws if the
        // table has no rows or the value isn't numeric.
        maxkbarticles = int.Parse(((DataTable)Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());
    }
}
