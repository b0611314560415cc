using System.Collections.Generic;
using System.Linq;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Enums;
using PrineMex.Utilities;
using Ralvorix.EF.Toolkit;

namespace PrineMex.BL
{
    public static class PrimaryMacSelector
    {
        /// <summary>The MAC address a device's IP address was last seen with in an ARP table (tblSNMPArp), or null.</summary>
        public static string GetPrimaryMacAddress(IDbContext ctx, int assetId, string ipAddress) =>
            DB.Instance.ExecuteScalar(ctx.Connection, "SELECT TOP 1 AssetMacAddress FROM tblSNMPArp WHERE AssetIPAddress = @IpAddress ORDER BY LastChanged DESC",
                DB.Instance.NewDBParameter("@IpAddress", ipAddress)) as string;
    }

    public static class AssetMacAddressManager
    {
        /// <summary>Sets LastSeen of the MAC addresses' tblAssetMacAddress rows, with <paramref name="onlyFoundByThisType"/> only of those the scan type found.</summary>
        public static void MarkLastSeenByScanType(List<string> macs, ScannedBy scanType, bool onlyFoundByThisType, IDbContext ctx)
        {
            foreach (var mac in macs ?? new List<string>())
                DB.Instance.ExecuteNonQuery(ctx.Connection, "UPDATE tblAssetMacAddress SET LastSeen = GETDATE() WHERE Mac = @Mac AND (@Any = 1 OR (FoundByLastScanTypeBitmask & @Type) <> 0)",
                    DB.Instance.NewDBParameter("@Mac", mac), DB.Instance.NewDBParameter("@Any", onlyFoundByThisType ? 0 : 1), DB.Instance.NewDBParameter("@Type", (int)scanType));
        }
    }
}
