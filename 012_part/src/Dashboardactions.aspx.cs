/*
 * Checks the current user for the ExportReports permission, then fills Results through
 * LS.CF.Dashboardactions.Load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

public class configuration_Dashboard_Dashboardactions : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ExportReports);
		
		// Passed by ref so the loader can assign the field itself.
		LS.CF.Dashboardactions.Load(ref Results);
    }
	
	protected TextBox pagename, pageimage;
	public DataTable Results;
}
