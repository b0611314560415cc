using System.Data;
using PrineMex.Domain.Scanning;

namespace PrineMex.IBL.Linux
{
    /// <summary>Saves the data of a Linux scan (over SSH).</summary>
    public interface ILinuxScanningManager
    {
        void SaveLinuxInfo(ScanningAsset asset, IDbConnection connection);
    }
}
