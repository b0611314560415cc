public class reporttest : global::LS.NoViewStatePage, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.SessionState.IReadOnlySessionState {
    public global::LS.Models.ViewModels.ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, global::System.EventArgs e) {
        // Runs before loading so a user without view access is redirected before any report data
        // is fetched.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.View_Access);
        ViewModel = LS.WS.Reportaspx.Report_Load(sender, e);
    }
}
