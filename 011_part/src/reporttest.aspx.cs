/*
 * Checks the current user against the Scanning permission, then fills a public view model from a
 * shared report-load call that receives this page's sender and event arguments.
 */
using System;
using LS;
using LS.Models;
using LS.Models.ViewModels;
using LS.Logging;
using LS.Enums;
using LS.Helpers;
using LS.Models.ViewModels.Drill_Downs;
using LS.Models.ViewModels.Settings;
using LS.Models.ExportModels.Report;
using LS.Models.ViewModels.Report_Items;
using LS.Helpers.Export.Excel;
using LS.Resources.Resources;
using System.Web.UI;
using LS.Contracts;
using System.Web.SessionState;

public partial class reporttest : NoViewStatePage {
    /// <summary>
    /// Null until Page_Load assigns it.
    /// </summary>
    public ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e) {

        // Runs before the report loads, so the check comes first.
        User.Current().CheckRoleRedirect(Permission.Scanning);

        this.ViewModel = LS.WS.Reportaspx.Report_Load(sender, e);
    }
}
