using System.Collections.Generic;
using Xunit;

namespace Program.Tests.Web
{
    public class WidgetTests : IClassFixture<Site>
    {
        private readonly Site _site;

        public WidgetTests(Site site)
        {
            _site = site;
            // Seed once, because the fixture and its database are shared by every test in the
            // class.
            if (_site.Sql("SELECT COUNT(*) FROM tblWebUsers").ToString() != "0") return;
            _site.AddUser("viewer", false, "View", "Widgets_View", "ViewWidgets", "LogIn");
            // The agent row is inserted directly with AgentID 7 and no permissions.
            _site.Sql("INSERT INTO tblWebUsers (Username, AgentID) VALUES ('agent', 7)");
            // Sizes are bob 9, eva 8, cas 7, anna 5 and dirk 1. The top three leave anna out at
            // fourth.
            _site.Sql("INSERT INTO tblExchangeMailbox (Name, Email, Size) VALUES ('anna', 'anna@a.test', 5), ('bob', 'bob@a.test', 9), ('cas', 'cas@a.test', 7), ('dirk', 'dirk@a.test', 1), ('eva', 'eva@a.test', 8)");
        }

        private string Widget(string path, string user, Dictionary<string, string> form = null) =>
            Site.Text(form == null ? _site.Get("widget.aspx?path=" + path, user) : _site.Post("widget.aspx?path=" + path, form, user));

        [Fact]
        public void OtAssetsWidgetCountsTheOtAssets()
        {
            // Only the two rows with type 18 should count, which gives 2.
            _site.Sql("INSERT INTO tblAssets (AssetName, AssetType) VALUES ('plc1', 18), ('pc1', 5), ('plc2', 18), ('unknown1', 0)");
            Assert.Contains("<span class=\"count\">2</span> OT assets", Widget("/Widgets/NumberOfOTAssets.ascx", "viewer"));
        }

        [Fact]
        public void MailboxesWidgetListsTheFullestInOrder()
        {
            var html = Widget("/Widgets/CitrixOverview/Mailboxes.ascx", "viewer", new Dictionary<string, string> { ["DomainFilter"] = "a.test", ["TopMailboxes"] = "3" });
            Assert.Matches("(?s)bob@a.test.*eva@a.test.*cas@a.test", html);
            Assert.DoesNotContain("anna@", html);
        }

        [Fact]
        public void IframeWidgetKeepsTheSavedUrlAndHeightForAnAgent()
        {
            // The POST saves the values, and the later GET must read them back for the same agent.
            Widget("/Widgets/Site.ascx", "agent", new Dictionary<string, string> { ["url"] = "http://127.0.0.1/status", ["height"] = "420" });
            Assert.Contains("<iframe src=\"http://127.0.0.1/status\" height=\"420\"", Widget("/Widgets/Site.ascx", "agent"));
        }

        [Fact]
        public void ChartWidgetDrawsTheReportRows()
        {
            // Ordered by size, the first two rows are bob (9) and eva (8), matching the asserted
            // data and label.
            _site.Sql("INSERT INTO tsysReports (ReportTitle, ReportQuery) VALUES ('Mailboxes', 'SELECT Name, Size FROM tblExchangeMailbox ORDER BY Size DESC')");
            var html = Site.Text(_site.Post("Widgets/Chart.aspx?TabControlID=c1", new Dictionary<string, string> { ["charttype"] = "line", ["txtshowtop"] = "2" }, "viewer"));
            Assert.Contains("Chart: Mailboxes", html);
            Assert.Contains("data: [9,8]", html);
            Assert.Contains("labels.push('eva')", html);
        }

        [Fact]
        public void PieChartLabelsShowTheSharesOfDecimalValues()
        {
            // The query goes in as a parameter because it contains quotes. last_insert_rowid()
            // returns the new report id in the same call.
            var id = _site.Sql("INSERT INTO tsysReports (ReportTitle, ReportQuery) VALUES ('Shares', @p0); SELECT last_insert_rowid()", "SELECT 'a', 2.5 UNION ALL SELECT 'b', 4.5").ToString();
            var html = Site.Text(_site.Post("Widgets/Chart.aspx?TabControlID=c2", new Dictionary<string, string> { ["charttype"] = "pie", ["report"] = id }, "viewer"));
            // 2.5/7 gives 35.71% and 4.5/7 gives 64.29%. The stubs make Chart store its config and
            // make ready run at once.
            Assert.Equal("35.71%|64.29%", Site.RunPageScript("config.data.datasets[0].data.map(v => config.options.plugins.datalabels.formatter(v, { chart: config })).join('|')",
                "var graphLineColors, ChartDataLabels, htmlLegendPlugin; $.fn.ready = f => f(); function Chart(ctx, c) { window.config = c; }", html));
        }

        [Fact]
        public void ScanStatusWidgetShowsTheQueueAndTheDiskFromTheDatabase()
        {
            // 100 and 5 shifted left by 30 are 100 GB total and 5 GB free in bytes, so 95 GB are
            // used, or 95%. LastSeen is now so the server shows as up.
            _site.Sql("INSERT INTO tsysASServers (Servername, LastSeen, DiskSize, DiskFree) VALUES ('scan1', datetime('now', 'localtime'), @p0, @p1)", 100L << 30, 5L << 30);
            // AssetID 9999 matches no inserted asset, yet the queued count expects 2 and only
            // queued-pc is listed by name.
            _site.Sql("INSERT INTO tblAssets (AssetName) VALUES ('queued-pc'); INSERT INTO tsysScanQueue (AssetID) VALUES (last_insert_rowid()), (9999)");
            var html = Widget("/Widgets/scanstatus.ascx", "viewer");
            Assert.Contains("Scan server up", html);
            Assert.Contains("<span class=\"used\">95</span> GB used of <span class=\"total\">100</span> GB, <span class=\"free\">5</span> GB free", html);
            Assert.Contains("<div class=\"diskred\" style=\"width: 95%\">", html);
            Assert.Contains("<span class=\"queued\">2</span>", html);
            Assert.Contains("<li>queued-pc</li>", html);
        }

    }
}
