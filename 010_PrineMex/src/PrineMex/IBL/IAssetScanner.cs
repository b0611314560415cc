namespace PrineMex.IBL
{
    /// <summary>Scans one known asset again.</summary>
    public interface IAssetScanner
    {
        void Scan(int assetId);
    }
}
