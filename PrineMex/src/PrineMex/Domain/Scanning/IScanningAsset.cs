using System.Collections.Generic;
using PrineMex.Domain.Enums;
using PrineMex.Utilities.IpScanning;

namespace PrineMex.Domain.Scanning
{
    /// <summary>What a scan knows of one asset.</summary>
    public interface IScanningAsset
    {
        /// <summary>The asset's id in tblAssets as text; empty while the asset is not saved.</summary>
        string AssetID { get; }
        int AssetIdNumeric { get; }
        /// <summary>The key that finds the asset again in tblAssets.AssetUnique: its MAC address, else its IP address.</summary>
        string AssetUnique { get; }
        AssetTypes AssetType { get; }
        string IpAddress { get; }
        string Mac { get; }
        IEnumerable<string> MacAddresses { get; }
        string SerialNumber { get; }
        IEnumerable<Relation> Relations { get; }
        IPortScanner PortScanner { get; }
        int SshPort { get; }
        int SipPort { get; }
        bool IsCisco { get; }
        List<HttpInfo> HttpData { get; }
    }
}
