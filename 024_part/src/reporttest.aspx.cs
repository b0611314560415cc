/*
 * On each page load, checks the current user against the Root permission before filling ViewModel
 * from the report load call.
 */
using LS;
using LS.Enums;
using LS.Models.ViewModels;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class reporttest : NoViewStatePage
{
    public ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.Root);
        ViewModel = WS.Reportaspx.Report_Load(sender, e);
    }
}
