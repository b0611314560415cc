/*
 * Runs the current user's ViewAssets role check, then sets the public ViewModel from
 * Reportaspx.Report_Load on page load.
 */
using System;
using LS;
using LS.Models.ViewModels;

public partial class reporttest : LS.NoViewStatePage
{

    // ViewModel
    public ReportLoadViewModel ViewModel;

    /// <summary>
    /// Hides the base Profile with a cast of the context profile, so a profile of another type
    /// throws here.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)(this.Context.ApplicationInstance); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Enums.Permission.ViewAssets);

        // Passes the page's event arguments through unchanged.
        ViewModel = LS.WS.Reportaspx.Report_Load(sender, e);
    }
}
