using PrineMex.Domain.Scanning;

namespace PrineMex.IBL.Helper
{
    /// <summary>Creates the scanning asset of an address the IP scan probes.</summary>
    public interface IAssetFactory
    {
        ScanningAsset Create(string ipAddress);
    }
}
