/*
 * Checks the ExportReports permission, then fills three tables in one LS.CF.Dashboard.Load call.
 */
using System;
using System.Data;

public class configuration_Dashboard_Default : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ExportReports);
		
		// All three are passed by ref so the loader can assign each field directly.
		LS.CF.Dashboard.Load(ref Advancedsettings, ref Pages, ref Reportpages);
    }

	public DataTable Advancedsettings;
	public DataTable Pages;
	public DataTable Reportpages;
}
