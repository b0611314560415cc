using System.Threading.Tasks;
using PrineMex.Domain.Scanning;

namespace PrineMex.IBL
{
    /// <summary>The IP scan: probes one address and saves what it finds as an asset.</summary>
    public interface IIpScan
    {
        /// <summary>Scans the address of <paramref name="asset"/> and saves the result.</summary>
        Task ScanAsync(ScanningAsset asset);

        /// <summary>Scans a stored asset again, at its stored IP address.</summary>
        void Scan(int assetId);
    }
}
