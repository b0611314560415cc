/*
 * Checks that the current user may access the helpdesk, then loads the cloned cached knowledge
 * base categories and the application-wide helpdesk setup table into public fields for the page to
 * read.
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
using LS;

using LS.Models.Helpdesk;

public partial class Knowledgebase_Knowledgebase_Default : NoViewStatePage
{
    public Dictionary<int, KBCategory> kbcategories;
    public DataTable kbsetup;
    
    public int maxkbarticles;
    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Enums.Permission.AccessHelpdesk);

        kbcategories = Controllers.Helpdesk.KBCategoryController.GetClonedCachedKbCategories();
        kbsetup = (DataTable)Application["hdsetup"];
        // Reads the first row of the shared setup table; int.Parse throws if the table has no rows
        // or the value is not an integer.
        maxkbarticles = int.Parse(((DataTable)Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());
    }
}
