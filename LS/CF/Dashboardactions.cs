using System.Data;
using System.Web;
using System.Web.UI;

namespace LS.CF
{
    /// <summary>The dashboard actions page: adds the dashboard page named in the page's form fields.</summary>
    public static class Dashboardactions
    {
        /// <summary>With a page name posted, adds the page and returns its row; otherwise returns an empty table.</summary>
        public static void Load(ref DataTable results)
        {
            var page = (Page)HttpContext.Current.Handler;
            var name = Field(page, "pagename");
            if (string.IsNullOrEmpty(name))
            {
                results = new DataTable();
                return;
            }
            results = DB.ExecuteDataset("INSERT INTO tblDashboardPages (Pagename, Pageimage) VALUES (@name, @image); " +
                "SELECT PageID, Pagename, Pageimage FROM tblDashboardPages WHERE PageID = SCOPE_IDENTITY()",
                DB.NewDBParameter("@name", name), DB.NewDBParameter("@image", Field(page, "pageimage") ?? ""));
        }

        /// <summary>The posted value of the page's field <paramref name="id"/>, under the name the field is posted as.</summary>
        private static string Field(Page page, string id) => page.Request.Form[page.FindControl(id).UniqueID];
    }
}
