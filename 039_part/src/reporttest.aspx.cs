/*
 * On each load, checks the current user against Permission.ViewReports, then keeps the report view
 * model from Reportaspx.Report_Load in a public field.
 */
using LS;
using LS.Models.ViewModels;
using LS.WS;
using System;
using LS.Enums;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Web.Security;
using System.Web;
using System.Web.Profile;
using System.Web.Caching;

public class reporttest : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState {
    public ReportLoadViewModel ViewModel;
    
    protected void Page_Load(object sender, System.EventArgs e) {
        // Runs before the view model is built, so the report load starts only after this check
        // returns.
        User.Current().CheckRoleRedirect(Permission.ViewReports);
        this.ViewModel = Reportaspx.Report_Load(sender, e);
    }
}
