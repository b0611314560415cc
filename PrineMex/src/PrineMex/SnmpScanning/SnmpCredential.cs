using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PrineMex.BL;
using PrineMex.DL.Infrastructure;
using PrineMex.Utilities;
using SnmpSharpNet;

namespace PrineMex.SnmpScanning
{
    /// <summary>
    /// A stored SNMP credential (tsysSnmpCredentials): version 1 or 2 with a community, or version 3 with a user, its
    /// passwords, protocols and context. Secrets are stored encrypted (<see cref="IScanConfig.CredentialEncryption"/>).
    /// </summary>
    public class SnmpCredential
    {
        public int Id { get; set; }
        public SnmpVersion Version { get; set; }
        /// <summary>The community (versions 1 and 2) or the authentication password (version 3).</summary>
        public string Password { get; set; }
        public string Login { get; set; }
        public string PrivacyPassword { get; set; }
        public AuthenticationDigests AuthProtocol { get; set; }
        public PrivacyProtocols PrivacyProtocol { get; set; }
        public string Context { get; set; }

        /// <summary>The credentials in the order they are tried; those that do not decrypt are left out.</summary>
        public static List<SnmpCredential> Load(IScanConfig config)
        {
            using (var table = DB.Instance.ExecuteDataset("SELECT * FROM tsysSnmpCredentials ORDER BY CredentialID"))
            {
                return table.AsEnumerable().Select(r => new SnmpCredential
                {
                    Id = Convert.ToInt32(r["CredentialID"]),
                    Version = Convert.ToInt32(r["Version"]) == 1 ? SnmpVersion.V1 : Convert.ToInt32(r["Version"]) == 3 ? SnmpVersion.V3 : SnmpVersion.V2,
                    Password = config.CredentialEncryption.DecodePassword(r["Password"] as string, r["PasswordHash"] as string),
                    Login = r["Login"] as string,
                    PrivacyPassword = config.CredentialEncryption.DecodePassword(r["PrivacyPassword"] as string, r["PrivacyPasswordHash"] as string),
                    AuthProtocol = Enum.TryParse(r["AuthProtocol"] as string, true, out AuthenticationDigests auth) ? auth : AuthenticationDigests.None,
                    PrivacyProtocol = Enum.TryParse(r["PrivacyProtocol"] as string, true, out PrivacyProtocols privacy) ? privacy : PrivacyProtocols.None,
                    Context = r["Context"] as string ?? string.Empty
                }).Where(c => c.Password != null).ToList();
            }
        }

        /// <summary>A provider for the device at <paramref name="ip"/> (appSettings "SnmpPort", default 161, and "SnmpTimeout", milliseconds, default 4000).</summary>
        public SnmpProvider CreateProvider(string ip)
        {
            var port = ConfigurationReader.GetIntSetting("SnmpPort", 161);
            var timeout = ConfigurationReader.GetIntSetting("SnmpTimeout", 4000);
            if (Version == SnmpVersion.V3)
                return new SnmpV3Provider(ip, Login, Password, PrivacyPassword, Context, timeout, AuthProtocol, PrivacyProtocol, port);
            return new SnmpV1V2Provider(Version, ip, Password, timeout, port);
        }
    }
}
