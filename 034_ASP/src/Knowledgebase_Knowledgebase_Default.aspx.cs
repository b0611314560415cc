using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using LS.Models.Helpdesk;
using LS.Controllers.Helpdesk;
using LS.Models;
using LS.Enums;

public partial class Knowledgebase_Knowledgebase_Default : LS.NoViewStatePage
{
    public Dictionary<int, KBCategory> kbcategories;
    public DataTable kbsetup;
    public int maxkbarticles;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.EndUser);

        kbcategories = KBCategoryController.GetClonedCachedKbCategories();
        kbsetup = (DataTable)Application["hdsetup"];
        // Assumes the application-level setup table is loaded and has at least one row. A missing
        // entry, an empty table or a null value makes this throw.
        // int.Parse throws on blank or non-numeric text, so the setting must hold a whole number.
        this.maxkbarticles = int.Parse(kbsetup.Rows[0]["maxkbarticles"].ToString());
    }
}
