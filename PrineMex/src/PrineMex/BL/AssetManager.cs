using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;
using PrineMex.IBL;
using PrineMex.Utilities.Filters;
using Ralvorix.EF.Toolkit;

namespace PrineMex.BL
{
    /// <summary>Assets in tblAssets with their tblAssetCustom row; the MAC vendor comes from tsysMacVendors (the first three bytes of the MAC, as "AA:BB:CC").</summary>
    public class AssetManager : IAssetManager
    {
        private const string AssetColumns = "SELECT a.AssetID, a.AssetName, a.AssetUnique, a.IPAddress, a.Mac, c.Manufacturer FROM tblAssets a LEFT JOIN tblAssetCustom c ON c.AssetID = a.AssetID ";

        public Dictionary<string, Asset> GetAssetsByMacAddresses(List<string> macs, IDbContext ctx) =>
            Find(ctx, "a.Mac", macs).GroupBy(a => a.Mac, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, List<Asset>> GetAssetsByIpAddresses(List<string> ips, IDbContext ctx) =>
            Find(ctx, "a.IPAddress", ips).GroupBy(a => a.IPAddress, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.ToList(), StringComparer.OrdinalIgnoreCase);

        private static List<Asset> Find(IDbContext ctx, string column, List<string> values)
        {
            var found = new List<Asset>();
            foreach (var value in values.Where(v => !string.IsNullOrWhiteSpace(v)))
                using (var table = DB.Instance.ExecuteDataset(ctx.Connection, AssetColumns + "WHERE " + column + " = @Value", DB.Instance.NewDBParameter("@Value", value)))
                    found.AddRange(table.AsEnumerable().Select(r =>
                    {
                        var asset = new Asset { Id = Convert.ToInt32(r["AssetID"]), AssetName = r["AssetName"] as string, AssetUnique = r["AssetUnique"] as string, IPAddress = r["IPAddress"] as string, Mac = r["Mac"] as string };
                        asset.AssetCustom.Add(new AssetCustom { AssetID = asset.Id, Manufacturer = r["Manufacturer"] as string });
                        return asset;
                    }));
            return found;
        }

        public List<Asset> BuildAssetsForBulkInsert(List<ArpTableEntry> entries, IDbContext ctx, ScannedBy scannedBy) =>
            entries.Select(e =>
            {
                var mac = MacAddressBlackListFilter.Normalize(e.MacAddress);
                var asset = new Asset { AssetName = string.IsNullOrWhiteSpace(e.HostName) ? e.IpAddress : e.HostName, AssetUnique = mac, IPAddress = e.IpAddress, Mac = mac, FoundBy = scannedBy, LastChanged = DateTime.Now };
                asset.AssetCustom.Add(new AssetCustom());
                ApplyMacVendorToAsset(asset, mac);
                return asset;
            }).ToList();

        public void BulkInsertAssets(List<Asset> assets, IDbContext ctx)
        {
            foreach (var asset in assets)
            {
                DB.Instance.ExecuteNonQuery(ctx.Connection, "INSERT INTO tblAssets (AssetName, AssetUnique, IPAddress, Mac, AssetType, FoundBy, LastChanged) VALUES (@AssetName, @AssetUnique, @IPAddress, @Mac, @AssetType, @FoundBy, @LastChanged)",
                    DB.Instance.NewDBParameter("@AssetName", asset.AssetName), DB.Instance.NewDBParameter("@AssetUnique", asset.AssetUnique), DB.Instance.NewDBParameter("@IPAddress", asset.IPAddress),
                    DB.Instance.NewDBParameter("@Mac", asset.Mac), DB.Instance.NewDBParameter("@AssetType", (int)AssetTypes.Device), DB.Instance.NewDBParameter("@FoundBy", (int)asset.FoundBy),
                    DB.Instance.NewDBParameter("@LastChanged", asset.LastChanged));
                asset.Id = Convert.ToInt32(DB.Instance.ExecuteScalar(ctx.Connection, "SELECT @@IDENTITY"));
                asset.AssetCustom[0].AssetID = asset.Id;
                DB.Instance.ExecuteNonQuery(ctx.Connection, "INSERT INTO tblAssetCustom (AssetID, State, Manufacturer) VALUES (@AssetID, 1, @Manufacturer)",
                    DB.Instance.NewDBParameter("@AssetID", asset.Id), DB.Instance.NewDBParameter("@Manufacturer", asset.AssetCustom[0].Manufacturer));
                InsertAssetMacAddressesBulk(new List<AssetMacAddress> { new AssetMacAddress { AssetID = asset.Id, Mac = asset.Mac, LastChanged = asset.LastChanged, FoundByLastScanTypeBitmask = asset.FoundBy } }, ctx);
            }
        }

        public bool ApplyMacVendorToAsset(Asset asset, string mac)
        {
            var oui = MacAddressBlackListFilter.Normalize(mac);
            if (oui.Length < 8)
                return false;
            string vendor;
            using (var connection = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(connection);
                vendor = DB.Instance.ExecuteScalar(connection, "SELECT Vendor FROM tsysMacVendors WHERE Oui = @Oui", DB.Instance.NewDBParameter("@Oui", oui.Substring(0, 8))) as string;
            }
            if (vendor == null || vendor == asset.AssetCustom[0].Manufacturer)
                return false;
            asset.AssetCustom[0].Manufacturer = vendor;
            return true;
        }

        public void UpdateAndSaveBulk(List<Asset> assets, IDbContext ctx)
        {
            foreach (var asset in assets)
                DB.Instance.ExecuteNonQuery(ctx.Connection, "UPDATE tblAssets SET IPAddress = @IPAddress, Mac = @Mac, LastChanged = @LastChanged WHERE AssetID = @AssetID",
                    DB.Instance.NewDBParameter("@IPAddress", asset.IPAddress), DB.Instance.NewDBParameter("@Mac", asset.Mac),
                    DB.Instance.NewDBParameter("@LastChanged", asset.LastChanged), DB.Instance.NewDBParameter("@AssetID", asset.Id));
        }

        public void UpdateAssetCustomsBulk(List<AssetCustom> rows, IDbContext ctx)
        {
            foreach (var row in rows)
                DB.Instance.ExecuteNonQuery(ctx.Connection, "INSERT INTO tblAssetCustom (AssetID, State) SELECT @AssetID, 1 WHERE NOT EXISTS (SELECT 1 FROM tblAssetCustom WHERE AssetID = @AssetID); " +
                    "UPDATE tblAssetCustom SET Manufacturer = @Manufacturer, Lastchanged = GETDATE() WHERE AssetID = @AssetID",
                    DB.Instance.NewDBParameter("@Manufacturer", row.Manufacturer), DB.Instance.NewDBParameter("@AssetID", row.AssetID));
        }

        public void InsertAssetMacAddressesBulk(List<AssetMacAddress> rows, IDbContext ctx)
        {
            foreach (var row in rows)
                DB.Instance.ExecuteNonQuery(ctx.Connection, "INSERT INTO tblAssetMacAddress (AssetID, Mac, FoundByLastScanTypeBitmask, LastChanged) SELECT @AssetID, @Mac, @Type, @LastChanged " +
                    "WHERE NOT EXISTS (SELECT 1 FROM tblAssetMacAddress WHERE AssetID = @AssetID AND Mac = @Mac)",
                    DB.Instance.NewDBParameter("@AssetID", row.AssetID), DB.Instance.NewDBParameter("@Mac", MacAddressBlackListFilter.Normalize(row.Mac)),
                    DB.Instance.NewDBParameter("@Type", (int)row.FoundByLastScanTypeBitmask), DB.Instance.NewDBParameter("@LastChanged", row.LastChanged));
        }
    }
}
