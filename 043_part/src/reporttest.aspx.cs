/// <summary>
/// Checks the current user against the ViewReports permission on load, then fills the public
/// ViewModel from Report_Load.
/// </summary>
public class reporttest : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState
{
    public reporttest()
    {
    }

    public LS.Models.ViewModels.ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ViewReports);
        // ViewModel stays null until this assignment, which runs after the permission check.
        ViewModel = LS.WS.Reportaspx.Report_Load(sender, e);
    }
}
