using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using PrineMex.BL;
using PrineMex.Domain.Scanning;
using PrineMex.Jobs;
using PrineMex.Utilities.Jobs;
using Program.Tests.Snmp;
using Xunit;

namespace Program.Tests.Service
{
    /// <summary>The IP range scan of 127.0.0.1 against snmpd and a web server on port 80, and the ARP jobs.</summary>
    public class ScanTests : ServiceTest, IDisposable
    {
        /// <summary>
        /// The sysObjectID snmpd reports, which the scan must map to Hewlett-Packard.
        /// </summary>
        private const string HpOid = "1.3.6.1.4.1.11.2.3.9.1";
        private static readonly JobExecutionResultEventArgs Run = new JobExecutionResultEventArgs();
        private readonly Dictionary<string, string> _saved = new Dictionary<string, string>();

        /// <summary>
        /// Puts back every appSetting the test changed, then runs Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            foreach (var setting in _saved)
                Setting(setting.Key, setting.Value);
            Dispose();
        }

        /// <summary>Sets an appSetting of the running program until the test ends (in the configuration Mono's ConfigurationManager keeps).</summary>
        private void Setting(string key, string value)
        {
            // Only the first change saves the old value, so restoring returns to the value from
            // before the test, however many changes came between.
            if (!_saved.ContainsKey(key))
                _saved[key] = ConfigurationManager.AppSettings[key];
            // Reads Mono's private fields configSystem and cfg; where they are missing, GetField
            // gives null and this line throws.
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var settings = ((Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system)).AppSettings.Settings;
            settings.Remove(key);
            if (value != null)
                settings.Add(key, value);
        }

        /// <summary>snmpd answering the community "public" as an HP device with a model, serial and two ARP entries of its own.</summary>
        private SnmpdAgent Agent()
        {
            var agent = new SnmpdAgent(HpOid, "sysName testdevice", "sysContact admin@example", "sysLocation rack1",
                "override .1.3.6.1.2.1.47.1.1.1.1.13.1 octet_str \"Model X1\"", "override .1.3.6.1.2.1.47.1.1.1.1.11.1 octet_str \"SER123\"",
                "override .1.3.6.1.2.1.4.22.1.2.1.10.0.0.5 octet_str \"aabbcc\"", "override .1.3.6.1.2.1.4.22.1.4.1.10.0.0.5 integer 3",
                "override .1.3.6.1.2.1.4.22.1.2.1.10.0.0.6 octet_str \"bbbbbb\"", "override .1.3.6.1.2.1.4.22.1.4.1.10.0.0.6 integer 3",
                "override .1.3.6.1.2.1.31.1.1.1.18.1 octet_str \"uplink-B\"");
            Setting("SnmpPort", agent.Port.ToString());
            Setting("SnmpTimeout", "300");
            var encryption = Get<IScanConfig>().CredentialEncryption;
            // The wrong community comes first, so the scan must move on to the next credential
            // after a failed one.
            foreach (var community in new[] { "wrong", SnmpdAgent.Community })
            {
                var secret = encryption.EncodePassword(community);
                Sql("INSERT INTO tsysSnmpCredentials (Version, Password, PasswordHash) VALUES (2, @p0, @p1)", secret.Encrypted, secret.Hash);
            }
            Sql("INSERT INTO tsysIPScanRanges (StartIP, EndIP) VALUES ('127.0.0.1', '127.0.0.1')");
            return agent;
        }

        /// <summary>A web server on 127.0.0.1:80 whose start page is titled "Test Device".</summary>
        private static TcpListener WebServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 80);
            listener.Start();
            // Stopping the listener ends this thread through the SocketException or
            // ObjectDisposedException caught below.
            new Thread(() =>
            {
                try
                {
                    while (true)
                        using (var client = listener.AcceptTcpClient())
                        {
                            try
                            {
                                var stream = client.GetStream();
                                // A client that closes without sending gets no answer.
                                if (stream.Read(new byte[4096], 0, 4096) == 0)
                                    continue;
                                var answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nServer: TestServer/1.0\r\nContent-Type: text/html\r\n\r\n<html><title>Test Device</title></html>");
                                stream.Write(answer, 0, answer.Length);
                            }
                            catch (IOException) { }
                        }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>
        /// The column name goes straight into the SQL; the table holds the one scanned asset.
        /// </summary>
        private static object Custom(string column) => Sql("SELECT " + column + " FROM tblAssetCustom");

        [Fact]
        public void IpMasterJob_SavesTheDeviceOfADueRange_AndARescanUpdatesIt()
        {
            var web = WebServer();
            try
            {
                using (Agent())
                {
                    Get<IpMasterJob>().Execute(Run);
                    Assert.Equal(1L, Sql("SELECT COUNT(*) FROM tblAssets"));
                    Assert.Equal("testdevice", Sql("SELECT AssetName FROM tblAssets"));
                    Assert.Equal(HpOid, Custom("SnmpOID"));
                    Assert.Equal("Hewlett-Packard", Custom("Manufacturer"));
                    Assert.Equal("Model X1", Custom("Model"));
                    Assert.Equal("SER123", Custom("Serialnumber"));
                    Assert.Equal("Test Device", Custom("HTTPTitle"));
                    Assert.Equal("TestServer/1.0", Custom("HttpServer"));
                    Assert.Equal("lo", Sql("SELECT IfDescription FROM tblSNMPInfo WHERE IfIndex = 1"));
                    Assert.True((long)Sql("SELECT COUNT(*) FROM tblAssetMacAddress") > 0);
                    // The asset's MAC must be the first one stored for it.
                    Assert.Equal(Sql("SELECT Mac FROM tblAssets"), Sql("SELECT Mac FROM tblAssetMacAddress ORDER BY rowid LIMIT 1"));
                    Assert.NotNull(Sql("SELECT LastScanned FROM tsysIPScanRanges"));

                    // Not due again: nothing changes. Queued for a rescan: scanned again, with the user's model kept, the MAC
                    // another kind of scan (ARP) found and the port name the device has now.
                    Sql("UPDATE tblAssetCustom SET Contact = 'someone', Model = 'Kept', Modellock = 1");
                    Sql("UPDATE tblSNMPInfo SET PortName = 'uplink-A' WHERE IfIndex = 1");
                    Sql("INSERT INTO tblAssetMacAddress (AssetID, Mac, FoundByLastScanTypeBitmask) SELECT AssetID, '0A:00:00:00:00:09', 4 FROM tblAssets");
                    // The range is not due again, so the edit to Contact stays.
                    Get<IpMasterJob>().Execute(Run);
                    Assert.Equal("someone", Custom("Contact"));
                    Sql("INSERT INTO tsysScanQueue (AssetID) SELECT AssetID FROM tblAssets");
                    Get<RescanAssetsJob>().Execute(Run);
                }
            }
            finally
            {
                web.Stop();
            }
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM tblAssets"));
            Assert.Equal("admin@example", Custom("Contact"));
            Assert.Equal("Kept", Custom("Model"));
            // Only the overwritten Contact is logged; the locked Model gets no entry.
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM tblAssetChangeLog WHERE Field = 'Contact' AND OldValue = 'someone' AND NewValue = 'admin@example'"));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM tblAssetChangeLog WHERE Field = 'Model' AND OldValue = 'Kept'"));
            // The MAC that another scan type found survives the SNMP rescan.
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM tblAssetMacAddress WHERE Mac = '0A:00:00:00:00:09'"));
            Assert.Equal("uplink-B", Sql("SELECT PortName FROM tblSNMPInfo WHERE IfIndex = 1"));
        }

        [Fact]
        public void IpMasterJob_SavesADeviceAnsweringOnlyOnTcp_AsSeen()
        {
            // No snmpd here, so the web server alone must make the address count as seen.
            Sql("INSERT INTO tsysIPScanRanges (StartIP, EndIP) VALUES ('127.0.0.1', '127.0.0.1')");
            var web = WebServer();
            try
            {
                Get<IpMasterJob>().Execute(Run);
            }
            finally
            {
                web.Stop();
            }
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM tblAssets WHERE LastSeen IS NOT NULL"));
        }

        [Fact]
        public void DeviceDiscoveryJob_MakesAssetsOfTheScannedArpTable_OnlyWhenTheToggleIsOn()
        {
            Sql("INSERT INTO tblAssets (AssetName, Mac, IPAddress) VALUES ('known', '62:62:62:62:62:62', '10.0.0.99')");
            // These OUIs are the first three bytes of the two ARP MACs.
            Sql("INSERT INTO tsysMacVendors (Oui, Vendor) VALUES ('61:61:62', 'Vendor A'), ('62:62:62', 'Vendor B')");
            var job = Get<DeviceDiscoveryProcessingJob>();
            using (Agent())
            {
                Get<IpMasterJob>().Execute(Run);
                job.Execute(Run);
                Assert.Equal(0L, Sql("SELECT COUNT(*) FROM tblAssets WHERE Mac = '61:61:62:62:63:63'"));
                // With the toggle off, neither the asset nor the ARP rows are saved.
                Assert.Equal(0L, Sql("SELECT COUNT(*) FROM tblSNMPArp"));

                Setting("FeatureToggle.ConnectedDeviceDiscovery", "true");
                // Clearing LastScanned makes the range due again.
                Sql("UPDATE tsysIPScanRanges SET LastScanned = NULL");
                Get<IpMasterJob>().Execute(Run);
                job.Execute(Run);
            }
            Assert.Equal("10.0.0.5", Sql("SELECT IPAddress FROM tblAssets WHERE Mac = '61:61:62:62:63:63'"));
            Assert.Equal("Vendor A", Sql("SELECT c.Manufacturer FROM tblAssetCustom c JOIN tblAssets a ON a.AssetID = c.AssetID WHERE a.Mac = '61:61:62:62:63:63'"));
            Assert.Equal("10.0.0.6", Sql("SELECT IPAddress FROM tblAssets WHERE AssetName = 'known'"));
            Assert.Equal("Vendor B", Sql("SELECT c.Manufacturer FROM tblAssetCustom c JOIN tblAssets a ON a.AssetID = c.AssetID WHERE a.AssetName = 'known'"));
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM tsysRecognitionQueue q JOIN tblAssets a ON a.AssetID = q.AssetID WHERE a.Mac = '61:61:62:62:63:63'"));
            Assert.Equal("61:61:62:62:63:63", Sql("SELECT AssetMacAddress FROM tblSNMPArp WHERE IpAddress = '10.0.0.5'"));
        }

        [Fact]
        public void ArpTableJob_MakesAssetsOfUnknownMacs_GivesMaclessAssetsTheirMac_AndSkipsTheBlacklist_OnlyWhenTheToggleIsOn()
        {
            Sql("INSERT INTO tblAssets (AssetName, IPAddress) VALUES ('no mac', '10.1.0.2')");
            Sql("INSERT INTO tsysMacBlacklist (Mac) VALUES ('00:50:56:*')");
            var job = Get<ArpTableProcessingJob>();
            ArpTableProcessingJob.QueueArpEntries(new List<ArpTableEntry>
            {
                new ArpTableEntry { IpAddress = "10.1.0.1", MacAddress = "0A:00:00:00:00:01" },
                new ArpTableEntry { IpAddress = "10.1.0.2", MacAddress = "0A:00:00:00:00:02" },
                new ArpTableEntry { IpAddress = "10.1.0.3", MacAddress = "00:50:56:00:00:03" }
            });
            job.Execute(Run);
            // With the toggle off nothing is added, and the queued entries must still be there for
            // the run below.
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM tblAssets"));

            Setting("FeatureToggle.ConnectedDeviceDiscovery", "true");
            job.Execute(Run);
            Assert.Equal("10.1.0.1", Sql("SELECT AssetName FROM tblAssets WHERE Mac = '0A:00:00:00:00:01'"));
            Assert.Equal("0A:00:00:00:00:02", Sql("SELECT Mac FROM tblAssets WHERE AssetName = 'no mac'"));
            Assert.Equal(4, Sql("SELECT FoundByLastScanTypeBitmask FROM tblAssetMacAddress WHERE Mac = '0A:00:00:00:00:02'"));
            // Two assets: the new one named after its IP and 'no mac'; the blacklisted MAC made
            // none.
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM tblAssets"));
        }
    }
}
