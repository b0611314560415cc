/*
 * Loads knowledgebase page state on each request: checks read permission first, then fills public
 * fields with the cloned category map, the cached helpdesk setup table and its article limit.
 */
using System;
using System.Collections.Generic;
using System.Data;

using LS;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models.Helpdesk;

using Resources;



public partial class Knowledgebase_Knowledgebase_Default : NoViewStatePage
{
    public Dictionary<int, KBCategory> kbcategories;
    public DataTable kbsetup;
    public int maxkbarticles;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.KnowledgebaseRead);
        kbcategories = KBCategoryController.GetClonedCachedKbCategories();
        kbsetup = (DataTable)Application["hdsetup"];
        // Reads the first setup row, so an empty table or non-numeric value throws here.
        maxkbarticles = int.Parse(((DataTable)Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());
    }
}
