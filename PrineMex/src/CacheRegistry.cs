using System;
using System.Configuration;
using PrineMex.BL.DatabaseCache;
using PrineMex.Config;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.CachedDbClasses;
using PrineMex.IBL.DatabaseCache;

/// <summary>
/// The service-wide settings and cached tables, read afresh on each use so the console's changes count at once;
/// the program sets <see cref="ScanConfiguration"/> at start.
/// </summary>
public class CacheRegistry
{
    /// <summary>The tblAssetCustom state of an asset set non-active (active is 1).</summary>
    private const int NonActiveState = 2;

    public static CacheRegistry Instance { get; } = new CacheRegistry();

    public static ScanConfiguration ScanConfiguration { get; set; }

    /// <summary>This scan server's name.</summary>
    public string ThisServer => ScanConfiguration?.ThisServer ?? Environment.MachineName;

    /// <summary>The version of this scanning service.</summary>
    public string ServiceVersion => typeof(CacheRegistry).Assembly.GetName().Version.ToString();

    /// <summary>The site of this installation (appSetting "SiteId"), or null.</summary>
    public string SiteId => ConfigurationManager.AppSettings["SiteId"];

    /// <summary>Asset types that are neither scanned nor saved (tsysAssetTypeExclude).</summary>
    public IDataCache<int, ITsysAssetTypeExcludeCachedRow> TsysAssetTypeExclude { get; } =
        new DataCache<int, ITsysAssetTypeExcludeCachedRow>("SELECT AssetType FROM tsysAssetTypeExclude WHERE AssetType = @Key", row => new TsysAssetTypeExcludeCachedRow { AssetType = Convert.ToInt32(row["AssetType"]) });

    /// <summary>The asset type of known SNMP sysObjectIDs (tsysOIDLookup).</summary>
    public IDataCache<string, TsysOidLookupCachedRow> TsysOidLookup { get; } =
        new DataCache<string, TsysOidLookupCachedRow>("SELECT OID, ItemType FROM tsysOIDLookup WHERE OID = @Key", row => new TsysOidLookupCachedRow { Oid = (string)row["OID"], ItemType = (PrineMex.Domain.Enums.AssetTypes)Convert.ToInt32(row["ItemType"]) });

    /// <summary>
    /// The server option that makes assets active again when a scan finds them: directly (MAKEACTIVE) or
    /// indirectly (MAKEACTIVEINDIRECT), from this server's tsysASServers row; without one, as the row's defaults.
    /// </summary>
    public bool MakeActive(bool direct)
    {
        using (var connection = DB.Instance.NewDbConnection())
        {
            DB.Instance.OpenConn(connection);
            using (var table = DB.Instance.ExecuteDataset(connection, "SELECT MAKEACTIVE, MAKEACTIVEINDIRECT FROM tsysASServers WHERE LOWER(Servername) = @Servername",
                DB.Instance.NewDBParameter("@Servername", ThisServer.ToLowerInvariant())))
            {
                if (table.Rows.Count == 0)
                    return direct;
                return Convert.ToInt32(table.Rows[0][direct ? "MAKEACTIVE" : "MAKEACTIVEINDIRECT"]) == 1;
            }
        }
    }

    /// <summary>Only a non-active asset is made active again by a rescan; other states are kept.</summary>
    public bool CanChangeStateOnRescan(int state) => state == NonActiveState;
}
