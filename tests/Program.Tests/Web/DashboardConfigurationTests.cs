using System.Collections.Generic;
using Xunit;

namespace Program.Tests.Web
{
    public class DashboardConfigurationTests : IClassFixture<Site>
    {
        private readonly Site _site;

        public DashboardConfigurationTests(Site site)
        {
            _site = site;
            // Seeded once per fixture; the page posted below stays for later tests.
            if (_site.Sql("SELECT COUNT(*) FROM tblWebUsers").ToString() != "0") return;
            _site.AddUser("designer", false, "ExportReports");
            _site.Sql("INSERT INTO tblDashboardPages (Pagename, Pageimage) VALUES ('Overview', 'chart.png')");
        }

        [Fact]
        public void SettingsPageListsThePages()
        {
            var response = _site.Get("configuration/Dashboard/Default.aspx", "designer");
            Assert.Equal(200, (int)response.StatusCode);
            Assert.Contains("<td>Overview</td><td>chart.png</td>", Site.Text(response));
        }

        [Fact]
        public void PostedPageIsAddedAndListed()
        {
            var form = new Dictionary<string, string> { ["pagename"] = "Servers", ["pageimage"] = "server.png" };
            // The post's own answer already lists the new page; the second check proves it was
            // stored.
            var added = Site.Text(_site.Post("configuration/Dashboard/Dashboardactions.aspx", form, "designer"));
            Assert.Contains("<td>Servers</td><td>server.png</td>", added);
            Assert.Contains("<td>Servers</td><td>server.png</td>", Site.Text(_site.Get("configuration/Dashboard/Default.aspx", "designer")));
        }

    }
}
