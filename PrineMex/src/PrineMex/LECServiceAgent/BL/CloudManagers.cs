using System;
using System.Configuration;
using System.Net;
using PrineMex.BL;
using PrineMex.Domain.Lec;
using PrineMex.Domain.Lec.Enums;
using PrineMex.LECServiceAgent.Interfaces.IBL;

namespace PrineMex.LECServiceAgent.BL
{
    /// <summary>Talks to the cloud at the appSetting "CloudUrl"; without it no cloud is set up.</summary>
    internal static class CloudApi
    {
        public static Uri Address(string path, string server)
        {
            var url = ConfigurationManager.AppSettings["CloudUrl"];
            return string.IsNullOrEmpty(url) ? null : new Uri(new Uri(url), path + "?server=" + Uri.EscapeDataString(server));
        }
    }

    public class CloudApiManager : ICloudApiManager
    {
        public CloudConfiguration GetCloudConfiguration(string thisServer)
        {
            var address = CloudApi.Address("configuration", thisServer);
            if (address == null)
                return null;
            using (var client = new WebClient())
            {
                // Line one is a CloudConfigurationStatus name, parsed case-sensitively; Enum.Parse
                // throws on an unknown name. The optional line two names the sync server.
                var answer = client.DownloadString(address).Split('\n');
                return new CloudConfiguration
                {
                    ServerName = thisServer,
                    Status = (CloudConfigurationStatus)Enum.Parse(typeof(CloudConfigurationStatus), answer[0].Trim()),
                    SyncServer = answer.Length > 1 ? answer[1].Trim() : null
                };
            }
        }
    }

    public class CloudSyncStatusManager : ICloudSyncStatusManager
    {
        private string _syncedFqdn;

        public void AlignInstallationDetails(CloudConfiguration cloudConfiguration)
        {
            using (var client = new WebClient())
                client.UploadString(CloudApi.Address("installation", cloudConfiguration.ServerName),
                    "server=" + cloudConfiguration.ServerName + "\nversion=" + typeof(CloudSyncStatusManager).Assembly.GetName().Version);
        }

        public void SyncFqdnToCloudIfChangedForSyncServer(CloudConfiguration cloudConfiguration)
        {
            // Only the server that the cloud names as sync server reports its FQDN; the names are
            // compared ignoring case.
            if (!string.Equals(cloudConfiguration.SyncServer, CacheRegistry.Instance.ThisServer, StringComparison.OrdinalIgnoreCase))
                return;
            var fqdn = Dns.GetHostEntry(Dns.GetHostName()).HostName;
            // _syncedFqdn starts null, so the first call always uploads; after that, only a
            // changed name is sent.
            if (fqdn == _syncedFqdn)
                return;
            using (var client = new WebClient())
                client.UploadString(CloudApi.Address("fqdn", cloudConfiguration.ServerName), fqdn);
            // This is set only after the upload returns, so a failed upload is tried again on the
            // next call.
            _syncedFqdn = fqdn;
        }
    }
}
