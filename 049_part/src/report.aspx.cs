/*
 * On each load, checks the current user against the scanning-dashboard permission, then fills the
 * public view model from a report-loading call.
 */
using LS;
using LS.DevOps;
using ScriptEditorControl;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS.Models.Services.Scanning;
using LS.Models.ViewModels;
using LS.Models.ViewModels.ScanningTypes.Report;

public partial class reporttest : NoViewStatePage
{
    public ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ScanningDashboard);

        // The page's own sender and event arguments are passed through unchanged.
        ViewModel = WS.Reportaspx.Report_Load(sender, e);
    }
}
