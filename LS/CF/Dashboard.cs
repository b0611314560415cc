using System.Data;

namespace LS.CF
{
    /// <summary>The dashboard settings page: the advanced settings, the dashboard pages and the report pages.</summary>
    public static class Dashboard
    {
        public static void Load(ref DataTable advancedsettings, ref DataTable pages, ref DataTable reportpages)
        {
            advancedsettings = DB.ExecuteDataset("SELECT Setting, Value FROM tblDashboardSettings ORDER BY Setting");
            pages = DB.ExecuteDataset("SELECT PageID, Pagename, Pageimage FROM tblDashboardPages WHERE ReportPage = 0 ORDER BY PageID");
            reportpages = DB.ExecuteDataset("SELECT PageID, Pagename, Pageimage FROM tblDashboardPages WHERE ReportPage = 1 ORDER BY PageID");
        }
    }
}
