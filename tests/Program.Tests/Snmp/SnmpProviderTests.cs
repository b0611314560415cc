using System.IO;
using System.Linq;
using PrineMex.Logging;
using PrineMex.SnmpScanning;
using SnmpSharpNet;
using Xunit;

namespace Program.Tests.Snmp
{
    /// <summary>
    /// One snmpd instance serves every test in this class.
    /// </summary>
    public class SnmpProviderTests : IClassFixture<SnmpdAgent>
    {
        private const string SysDescrOid = "1.3.6.1.2.1.1.1.0";
        private const string SysObjectIdOid = "1.3.6.1.2.1.1.2.0";
        private const string IfDescrColumn = "1.3.6.1.2.1.2.2.1.2";
        private readonly SnmpdAgent agent;

        public SnmpProviderTests(SnmpdAgent agent)
        {
            this.agent = agent;
        }

        private static Pdu Request(params string[] oids) => new Pdu(new VbCollection(oids.Select(o => new Vb(new Oid(o)))));

        /// <summary>
        /// Timeout is in milliseconds. Wrong-community tests pass 200 because no reply is expected.
        /// </summary>
        private SnmpV1V2Provider Community(SnmpVersion version, string community = SnmpdAgent.Community, int timeout = 1000) =>
            new SnmpV1V2Provider(version, "127.0.0.1", community, timeout, agent.Port);

        private SnmpV3Provider User(string user, string authPassword, PrivacyProtocols privacy) =>
            new SnmpV3Provider("127.0.0.1", user, authPassword, SnmpdAgent.PrivPassword, "", 1000, AuthenticationDigests.SHA1, privacy, agent.Port);

        [Fact]
        public void V2cGetReturnsTheAgentsSysDescrAndSysObjectId()
        {
            var result = Community(SnmpVersion.V2).Get(Request(SysDescrOid, SysObjectIdOid));

            Assert.Equal(SnmpdAgent.SysDescr, result[new Oid(SysDescrOid)].ToString());
            Assert.Equal(SnmpdAgent.SysObjectId, result[new Oid(SysObjectIdOid)].ToString());
        }

        [Fact]
        public void V1GetWithAnAbsentOidFallsBackToSingleRequests()
        {
            const string absent = "1.3.6.1.2.1.1.99.0";

            // The absent OID sits between two present ones. The result still holds all three keys,
            // with null for the absent one.
            var result = Community(SnmpVersion.V1).Get(Request(SysDescrOid, absent, SysObjectIdOid));

            Assert.Equal(3, result.Count);
            Assert.Equal(SnmpdAgent.SysDescr, result[new Oid(SysDescrOid)].ToString());
            Assert.Equal(SnmpdAgent.SysObjectId, result[new Oid(SysObjectIdOid)].ToString());
            Assert.Null(result[new Oid(absent)]);
        }

        [Fact]
        public void GetBulkReturnsTheRowsOfTheInterfacesTableColumn()
        {
            var provider = Community(SnmpVersion.V2);
            // ifNumber gives the interface count that the bulk walk of the column must match.
            var ifNumber = int.Parse(provider.Get(Request("1.3.6.1.2.1.2.1.0"))[new Oid("1.3.6.1.2.1.2.1.0")].ToString());

            var rows = provider.GetBulk(IfDescrColumn);

            Assert.Equal(ifNumber, rows.Count);
            Assert.All(rows.Keys, oid => Assert.StartsWith(IfDescrColumn + ".", oid.ToString()));
            // The loopback interface "lo" is expected on the host running snmpd.
            Assert.Contains("lo", rows.Values.Select(v => v.ToString()));
        }

        [Fact]
        public void AWrongCommunityGivesNull()
        {
            Assert.Null(Community(SnmpVersion.V2, "wrong", 200).Get(Request(SysDescrOid)));
            // Also covers v1 with several OIDs, so that path gives null rather than a partial
            // result.
            Assert.Null(Community(SnmpVersion.V1, "wrong", 200).Get(Request(SysDescrOid, SysObjectIdOid)));
        }

        [Fact]
        public void V3GetWithShaAndAes128ReturnsSysDescr()
        {
            using (var provider = User("shaaes", SnmpdAgent.AuthPassword, PrivacyProtocols.AES128))
            {
                Assert.True(provider.Valid);
                Assert.Equal(SnmpdAgent.SysDescr, provider.Get(Request(SysDescrOid))[new Oid(SysDescrOid)].ToString());
            }
        }

        [Fact]
        public void V3GetFallsBackToTheCfbKeyExpansionWhenTheAgentCannotDecrypt()
        {
            // The agent has this user as AES192C while the provider asks for AES192. Per the test
            // name, it must switch key expansion to be understood.
            using (var provider = User("shaaes192c", SnmpdAgent.AuthPassword, PrivacyProtocols.AES192))
            {
                Assert.Equal(SnmpdAgent.SysDescr, provider.Get(Request(SysDescrOid))[new Oid(SysDescrOid)].ToString());
            }
        }

        [Fact]
        public void V3GetWithAWrongAuthPasswordGivesAnEmptyResultAndLogsAReadableError()
        {
            // Log length before the call, so only lines written by this test are checked.
            long logged = File.Exists(Logger.LogFile) ? new FileInfo(Logger.LogFile).Length : 0;

            using (var provider = User("shaaes", "wrongpass99", PrivacyProtocols.AES128))
            {
                // A wrong auth password gives an empty result, unlike a wrong community, which
                // gives null.
                Assert.Empty(provider.Get(Request(SysDescrOid)));
            }

            var log = File.ReadAllText(Logger.LogFile).Substring((int)logged);
            Assert.Contains("usmStatsWrongDigests", log);
            Assert.Contains("Authentication failed: check the authentication password", log);
        }
    }
}
