/*
 * Handles page load by checking the current user for the Reports permission, then storing the
 * report view model.
 */
using LS;
using LS.Models.ViewModels;
using LS.Utils;
using LS.WS;
using System;

public partial class reporttest : NoViewStatePage
{
    public ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The role check runs before any report data is requested.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Reports);
        ViewModel = Reportaspx.Report_Load(sender, e);
    }
}
