using System.Collections.Generic;
using PrineMex.Domain;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;
using Ralvorix.EF.Toolkit;

namespace PrineMex.IBL
{
    /// <summary>Reads and writes assets (tblAssets, tblAssetCustom, tblAssetMacAddress) in bulk.</summary>
    public interface IAssetManager
    {
        /// <summary>The assets whose MAC is one of <paramref name="macs"/>, by MAC (without regard to case).</summary>
        Dictionary<string, Asset> GetAssetsByMacAddresses(List<string> macs, IDbContext ctx);

        /// <summary>The assets at each of <paramref name="ips"/>, by IP address.</summary>
        Dictionary<string, List<Asset>> GetAssetsByIpAddresses(List<string> ips, IDbContext ctx);

        /// <summary>New, unsaved assets for the entries: name from the host name (else the IP address), IP, MAC, MAC vendor and how they were found.</summary>
        List<Asset> BuildAssetsForBulkInsert(List<ArpTableEntry> entries, IDbContext ctx, ScannedBy scannedBy);

        /// <summary>Inserts the assets with their custom rows and sets their <see cref="Asset.Id"/>.</summary>
        void BulkInsertAssets(List<Asset> assets, IDbContext ctx);

        /// <summary>Sets the vendor of the MAC's OUI on the asset's custom row; true when it changed.</summary>
        bool ApplyMacVendorToAsset(Asset asset, string mac);

        /// <summary>Saves the IP address, MAC and LastChanged of the assets.</summary>
        void UpdateAndSaveBulk(List<Asset> assets, IDbContext ctx);

        void UpdateAssetCustomsBulk(List<AssetCustom> rows, IDbContext ctx);

        void InsertAssetMacAddressesBulk(List<AssetMacAddress> rows, IDbContext ctx);
    }
}
