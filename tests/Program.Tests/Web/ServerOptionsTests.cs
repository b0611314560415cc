using System;
using System.Collections.Generic;
using Xunit;

namespace Program.Tests.Web
{
    public class ServerOptionsTests : IClassFixture<Site>
    {
        /// <summary>
        /// The name prefix WebForms gives controls inside the two nested content placeholders.
        /// </summary>
        private const string Field = "ctl00$ctl00$MainContent$MainContent$";
        private const string Actions = "configuration/ServerOptions/ServerOptionsActions.aspx?action=";
        private const string ServerActions = "Scanning/ScanningMethods/ScanningServerActions.aspx?action=";
        private readonly Site _site;

        public ServerOptionsTests(Site site)
        {
            _site = site;
            if (_site.Sql("SELECT COUNT(*) FROM tblWebUsers WHERE Username = 'admin'").ToString() == "0")
            {
                _site.AddUser("admin", false, "Configuration");
            }
            // Servers are reset for every test, since several tests change them; alpha is first,
            // and beta holds the IOMT cleanup.
            _site.Sql("DELETE FROM tsysASServers");
            _site.Sql("INSERT INTO tsysASServers (Servername, NACOMPDAYS, IomtCleanup) VALUES ('alpha', 45, 0), ('beta', 99, 1)");
        }

        private string Post(string path, params string[] pairs)
        {
            var form = new Dictionary<string, string>();
            for (var i = 0; i < pairs.Length; i += 2) form[pairs[i]] = pairs[i + 1];
            var response = _site.Post(path, form, "admin");
            // Every post must answer 200, even when the body reports an error.
            Assert.Equal(200, (int)response.StatusCode);
            return Site.Text(response);
        }

        [Fact]
        public void PageShowsTheFirstServersSettings()
        {
            var page = Site.Text(_site.Get("Configuration/ServerOptions/", "admin"));
            // With no server chosen, the page shows the first server, alpha, with 45.
            Assert.Contains("value=\"45\" name=\"" + Field + "NACOMPDAYS\" id=\"MainContent_MainContent_NACOMPDAYS\"", page);
            Assert.Contains("id=\"selectserverd\"", page);
        }

        [Fact]
        public void PostedSettingsAreSavedAndShownOnReload()
        {
            Post("Configuration/ServerOptions/Default.aspx?server=beta", Field + "NACOMPDAYS", "60", Field + "enableProxy", "on", Field + "proxyPort", "3128");
            var page = Site.Text(_site.Get("configuration/ServerOptions/Default.aspx?server=beta", "admin"));
            Assert.Contains("value=\"60\" name=\"" + Field + "NACOMPDAYS\"", page);
            Assert.Contains("value=\"3128\" name=\"" + Field + "proxyPort\"", page);
        }

        [Fact]
        public void EmptiedListenPortIsPutBackTo9524WithAnAlert()
        {
            // The stubs run ready handlers at once, turn validation and the loading screen into
            // no-ops, and record the alert text in window.said.
            Assert.Equal("9524 The listen port is a number between 1 and 65535.", Site.RunPageScript(
                "$('#MainContent_MainContent_Listenport').val('').trigger('change').val() + ' ' + window.said",
                "$.fn.ready = function (f) { f(); }; $.fn.validate = HideLoading = function () {}; CustomAlert = function (t) { window.said = t; };",
                Site.Text(_site.Get("Configuration/ServerOptions/", "admin"))));
        }

        [Fact]
        public void EmptyProxyPasswordKeepsTheStoredOne()
        {
            Post("Configuration/ServerOptions/Default.aspx?server=alpha", Field + "proxyPassword", "secret");
            var stored = _site.Sql("SELECT ProxyPassword FROM tsysASServers WHERE Servername = 'alpha'");
            // The password is not stored as posted.
            Assert.NotEqual("secret", stored);
            // An empty password keeps the stored value.
            Post("Configuration/ServerOptions/Default.aspx?server=alpha", Field + "proxyPassword", "");
            Assert.Equal(stored, _site.Sql("SELECT ProxyPassword FROM tsysASServers WHERE Servername = 'alpha'"));
            Assert.Contains("\"Emsg\":\"1\"", Post("Configuration/ServerOptions/ServerOptionsActions.aspx?action=testproxypasshash&servername=alpha"));
        }

        [Fact]
        public void EnablingIomtCleanupMovesItFromTheOtherServer()
        {
            // Only one server holds the cleanup: enabling it on alpha clears beta.
            Assert.Contains("\"Error\":false", Post(Actions + "changeiomtcleanup", "servername", "alpha", "enable", "1"));
            Assert.Equal("alpha", _site.Sql("SELECT group_concat(Servername) FROM tsysASServers WHERE IomtCleanup = 1"));
            // An unknown server fails and leaves alpha holding it.
            Assert.Contains("\"Error\":true", Post(Actions + "changeiomtcleanup", "servername", "gamma", "enable", "1"));
            Assert.Equal("alpha", _site.Sql("SELECT group_concat(Servername) FROM tsysASServers WHERE IomtCleanup = 1"));
        }

        [Fact]
        public void WarrantyKeyIsEditedThenCleared()
        {
            // Relies on an HP row already present in tsysWarrantyApiKey; nothing here inserts it.
            var id = _site.Sql("SELECT WarrantyApiKeyId FROM tsysWarrantyApiKey WHERE Type = 'HP'").ToString();
            Post(Actions + "editwarrantykeys&id=" + id, "key", "k1", "secret", "s1");
            Assert.NotEqual(DBNull.Value, _site.Sql("SELECT Key FROM tsysWarrantyApiKey WHERE WarrantyApiKeyId = @p0", id));
            // The key is shown masked on the page.
            Assert.Contains("axis=\"Key\" style=\"width: 100px;\">*****", Site.Text(_site.Get("Configuration/ServerOptions/", "admin")));
            Post(Actions + "clearwarrantykeys&id=" + id);
            Assert.Equal(DBNull.Value, _site.Sql("SELECT Key FROM tsysWarrantyApiKey WHERE WarrantyApiKeyId = @p0", id));
        }

        [Fact]
        public void RescanQueuesFailedThenAllWarranties()
        {
            // Queued means no invalid-serial mark and no successful warranty. group_concat gives
            // NULL, read as DBNull, when nothing matches.
            const string queued = "SELECT group_concat(a.AssetID) FROM tblAssetCustom a LEFT JOIN tsysInvalidWarrantySerial i ON i.Serialnumber = a.Serialnumber " +
                "LEFT JOIN tblWarranty w ON w.AssetId = a.AssetID WHERE i.InvalidWarrantySerialId IS NULL AND (w.WarrantyId IS NULL OR w.LastWarrantySuccess IS NULL)";
            _site.Sql("DELETE FROM tblAssetCustom; DELETE FROM tblWarranty; DELETE FROM tsysInvalidWarrantySerial");
            _site.Sql("INSERT INTO tblAssetCustom (AssetID, Serialnumber, Manufacturer) VALUES (1, 'S1', 'HP'), (2, 'S2', 'HP'), (3, 'S3', 'HP')");
            _site.Sql("INSERT INTO tblWarranty (AssetId, LastWarrantySuccess) VALUES (1, '2024-01-01'), (2, '2024-01-01'), (3, '2024-01-01')");
            _site.Sql("INSERT INTO tsysInvalidWarrantySerial (Serialnumber, Message) VALUES ('S2', 'No warranty information found.')");
            Assert.Equal(DBNull.Value, _site.Sql(queued));
            // Rescanning failed ones must clear S2's mark and its success, queuing only asset 2,
            // and set Triggered.
            Post(ServerActions + "rescanfailedwarranties");
            Assert.Equal("2", _site.Sql(queued));
            Assert.Equal(1, Convert.ToInt32(_site.Sql("SELECT Triggered FROM tsysWarrantyApiKey")));
            // Rescanning all clears every success, so assets 1 to 3 are queued.
            Post(ServerActions + "rescanallwarranties");
            Assert.Equal("1,2,3", _site.Sql(queued));
        }

        [Fact]
        public void DeletingAServerRemovesIt()
        {
            Assert.Contains("\"Error\":false", Post(ServerActions + "delserver&server=beta"));
            Assert.Equal("alpha", _site.Sql("SELECT group_concat(Servername) FROM tsysASServers"));
            // Deleting the same server again reports an error.
            Assert.Contains("\"Error\":true", Post(ServerActions + "delserver&server=beta"));
        }
    }
}
