using Xunit;

namespace Program.Tests.Web
{
    public class ConfigurationTests : IClassFixture<Site>
    {
        private const string Page = "Configuration/Default.aspx";
        private readonly Site _site;

        public ConfigurationTests(Site site)
        {
            _site = site;
            // Seeds once for the class-wide fixture; later constructions find the admin and skip.
            if (_site.Sql("SELECT COUNT(*) FROM tblWebUsers").ToString() != "0") return;
            _site.AddUser("admin", false, "ManageConfiguration");
            _site.Sql("INSERT INTO tsysASServers (Servername, Version, Listenport) VALUES ('SCANA', '9.1.2', 9524), ('SCANB', '10.1.3', 9525)");
            _site.Sql("INSERT INTO tblApiKeys (Name) VALUES ('reporting-key')");
        }

        [Fact]
        public void ShowsServicesApiKeysVersionsAndTheUnlicensedStatus()
        {
            var response = _site.Get(Page, "admin");
            Assert.Equal(200, (int)response.StatusCode);
            var html = Site.Text(response);
            Assert.Contains("<td>SCANA</td>", html);
            Assert.Contains("<td>SCANB</td>", html);
            Assert.Contains("<td>reporting-key</td>", html);
            // The shown service version is 10.1.3, not 9.1.2. Compared as text, "9" would sort
            // after "1", so the versions must compare part by part as numbers.
            Assert.Contains("<span id=\"serviceversion\">10.1.3</span>", html);
            // Only the shape is checked: four dot-separated numbers, since the web version follows
            // the build.
            Assert.Matches("<span id=\"webversion\">\\d+\\.\\d+\\.\\d+\\.\\d+</span>", html);
            Assert.Contains("<span id=\"edition\">Unlicensed</span>", html);
            Assert.Contains("<span id=\"status\">InvalidKey</span>", html);
        }

        [Fact]
        public void StoredLicenceKeyIsStillInvalid()
        {
            // This row stays in the shared database for the other test, which expects InvalidKey
            // either way.
            _site.Sql("INSERT INTO tblLicense (LicenseKey) VALUES ('AAAA-BBBB-CCCC-DDDD')");
            var html = Site.Text(_site.Get(Page, "admin"));
            Assert.Contains("<span id=\"status\">InvalidKey</span>", html);
            Assert.Contains("<span id=\"edition\">Unlicensed</span>", html);
        }
    }
}
