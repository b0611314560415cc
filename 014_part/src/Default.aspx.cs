/*
 * Checks the knowledgebase permission on load, then exposes a cloned category dictionary, the
 * application's cached setup table and the article limit read from it through public fields.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using LS.Adapters;
using LS;
using LS.RemoteRequest;
using LS.Models.Helpdesk;
using System.Collections.Generic;
using LS.Controllers.Helpdesk;

public partial class Knowledgebase_Knowledgebase_Default : NoViewStatePage {
    public Dictionary<int, KBCategory> kbcategories;
    public DataTable kbsetup;
    public int maxkbarticles;
    
    protected void Page_Load(object sender, EventArgs e) {

        User.Current().CheckRoleRedirect(LS.Enums.Permission.Knowledgebase);

        kbcategories = KBCategoryController.GetClonedCachedKbCategories();

        kbsetup = (DataTable) Application["hdsetup"];
        // Only the first setup row is read; an empty table or a non-integer value throws here.
        maxkbarticles = Int32.Parse(((DataTable) Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());
    }
}
