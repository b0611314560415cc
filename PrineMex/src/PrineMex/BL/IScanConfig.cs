using PrineMex.BL.DatabaseCache;
using PrineMex.Utilities.Filters;
using Ralvorix.Security;

namespace PrineMex.BL
{
    /// <summary>The scan settings of this server that the jobs read.</summary>
    public interface IScanConfig
    {
        TsysConfigCache TsysConfig { get; }

        TsysWarrantyApiKeyCache TsysWarrantyApiKeyCache { get; }

        TsysAsServersCache TsysAsServersCache { get; }

        LicenseCache LicenseCache { get; }

        /// <summary>Decodes the credentials stored encrypted.</summary>
        CredentialEncryption CredentialEncryption { get; }

        /// <summary>Deployment tasks running now (counted by the task handler).</summary>
        int DeploymentThreads { get; set; }

        int MaxDeploymentThreads { get; }

        /// <summary>The MAC addresses no asset is made of.</summary>
        MacAddressBlackListFilter MacAddressBlackListFilter { get; }
    }
}
