using Xunit;

namespace Program.Tests.Web
{
    public class ReportTests : IClassFixture<Site>
    {
        private readonly Site _site;

        public ReportTests(Site site)
        {
            _site = site;
            // Seeds once per fixture; AssetIDs 1 and 2 follow insertion order.
            if (_site.Sql("SELECT COUNT(*) FROM tblWebUsers").ToString() != "0") return;
            _site.AddUser("reader", false, "ViewReports");
            _site.Sql("INSERT INTO tblAssets (AssetName) VALUES ('server-1'), ('laptop-2')");
            _site.Sql("INSERT INTO tsysReports (ReportID, ReportTitle, ReportQuery) VALUES (7, 'All assets', @p0)",
                "SELECT TOP 5 AssetID AS Id, AssetName AS Name FROM tblAssets ORDER BY AssetID");
        }

        [Fact]
        public void ShowsTheStoredReportWithItsTitleColumnsAndRows()
        {
            var page = Site.Text(_site.Get("reporttest.aspx?ReportID=7", "reader"));
            Assert.Contains("<h1 id=\"reptitle\">All assets</h1>", page);
            Assert.Contains("<th>Id</th><th>Name</th>", page);
            Assert.Contains("<td>1</td><td>server-1</td>", page);
            Assert.Contains("<td>2</td><td>laptop-2</td>", page);
        }

        [Fact]
        public void UnknownReportGivesAMessage()
        {
            var response = _site.Get("reporttest.aspx?ReportID=99", "reader");
            // An unknown id still answers 200, with a message.
            Assert.Equal(200, (int)response.StatusCode);
            // The apostrophe comes HTML-encoded as &#39;.
            Assert.Contains("The report doesn&#39;t exist.", Site.Text(response));
        }
    }
}
