using System;
using PrineMex.BL;
using PrineMex.BL.DatabaseCache;
using PrineMex.Utilities;
using PrineMex.Utilities.Filters;
using Ralvorix.Security;

namespace PrineMex.Config
{
    /// <summary>This server's scan settings: its name, the global config row, the warranty API keys, the scan servers, the licence, the credential encryption, the deployment thread limit and the MAC blacklist (appSetting "MaxDeploymentThreads").</summary>
    public class ScanConfiguration : IScanConfig
    {
        public string ThisServer { get; } = Environment.MachineName;

        public TsysConfigCache TsysConfig { get; } = new TsysConfigCache();

        public TsysWarrantyApiKeyCache TsysWarrantyApiKeyCache { get; } = new TsysWarrantyApiKeyCache();

        public TsysAsServersCache TsysAsServersCache { get; } = new TsysAsServersCache();

        public LicenseCache LicenseCache { get; } = new LicenseCache();

        public CredentialEncryption CredentialEncryption { get; } = new CredentialEncryption();

        public int DeploymentThreads { get; set; }

        public int MaxDeploymentThreads => ConfigurationReader.GetIntSetting("MaxDeploymentThreads", 10);

        /// <summary>Read afresh for each use, so the console's changes count at once.</summary>
        public MacAddressBlackListFilter MacAddressBlackListFilter => new MacAddressBlackListFilter();
    }
}
