/*
 * Prepares knowledgebase page data on load: a role check that can redirect runs first, then public
 * fields receive cloned cached categories, the application-wide setup table and its parsed article
 * limit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS;
using LS.Enums;
using LS.Models.ScanOptions;
using LS.Models.Helpdesk;
using LS.Controllers.Helpdesk;

public partial class Knowledgebase_Knowledgebase_Default : LS.NoViewStatePage
{
    public Dictionary<int, KBCategory> kbcategories;
    public DataTable kbsetup;
    public int maxkbarticles;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.viewticket);

        kbcategories = KBCategoryController.GetClonedCachedKbCategories();

        kbsetup = (DataTable)Application["hdsetup"];
        // Throws if the setup table is absent, has no rows or holds a non-numeric limit.
        maxkbarticles = int.Parse(((DataTable)Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());
    }
}
