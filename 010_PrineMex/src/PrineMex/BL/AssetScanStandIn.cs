// Stand-in for the asset scan engine (the IP scan processor and its protocols, not in this build):
// it records in the log that the asset was handed to the scan, and scans nothing.
using PrineMex.IBL;
using PrineMex.Logging;

namespace PrineMex.BL
{
    public class AssetScanStandIn : IAssetScanner
    {
        public void Scan(int assetId) =>
            Logger.LogSection(LogSection.Global, LogLevel.Info, $"Asset {assetId} handed to the scan (scan engine not in this build).");
    }
}
