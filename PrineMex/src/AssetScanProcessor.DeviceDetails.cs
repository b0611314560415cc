using PrineMex.BL;
using PrineMex.BL.DatabaseCache;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;
using PrineMex.IBL;
using PrineMex.Logging;
using PrineMex.Utilities.BaseClasses;
using PrineMex.Utilities.IpScanning;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;

internal sealed partial class AssetScanProcessor : IIpScan
{
  /// <summary>
  /// Rebuilds the MAC rows for one asset from the scan and syncs them into tblassetMacAddress; any
  /// failure is logged and swallowed, so a scan never aborts here.
  /// </summary>
  private static void SaveMacAddresses(IScanningAsset asset, ScannedBy scanType, IDbConnection conn, IScanConfig config)
  {
    DataTable scannedRows;
    using (DataTable storedRows = new DataTable())
    {
      scannedRows = null;
      using (DbDataAdapter dbDataAdapter = DB.Instance.NewDbDataAdapter())
      {
        try {
          dbDataAdapter.SelectCommand = DB.Instance.NewDbCommand("SELECT * FROM tblassetMacAddress where AssetID=@AssetId", conn);
          DB.Instance.AddParameterWithValue(dbDataAdapter.SelectCommand, "@AssetId", asset.AssetIdNumeric);
          dbDataAdapter.Fill(storedRows);
          // The clone gives an empty table with the same columns as the stored rows, so new rows
          // can be compared against them by the sync helper.
          scannedRows = storedRows.Clone();
          scannedRows.Clear();
          using (var ctx = DbContextFactory.Create(conn))
          {
            string primaryMacAddress = null;
            if (asset.AssetType == AssetTypes.Device)
            {
              primaryMacAddress = PrimaryMacSelector.GetPrimaryMacAddress(ctx, asset.AssetIdNumeric, asset.IpAddress);
            }

            foreach (string macAddress in asset.MacAddresses)
            {
              // The blacklist filter may blank out an address; blank results are dropped rather
              // than stored.
              string filteredMac = config.MacAddressBlackListFilter.Filter(macAddress);
              if (!string.IsNullOrWhiteSpace(filteredMac))
              {
                var dataRow = scannedRows.NewRow();
                dataRow["AssetID"] = asset.AssetID;
                dataRow["mac"] = filteredMac;
                dataRow["FoundByLastScanTypeBitmask"] = scanType;
                // The primary MAC is placed first in the table, so it keeps first position ahead
                // of addresses found earlier in the loop.
                if (filteredMac == primaryMacAddress)
                {
                  scannedRows.Rows.InsertAt(dataRow, 0);
                }
                else
                {
                  scannedRows.Rows.Add(dataRow);
                }
              }
            }

            // Rows are matched on AssetID and Mac; for matched rows only
            // FoundByLastScanTypeBitmask is compared.
            TableSyncHelper.SyncRows(storedRows, scannedRows, [
              "AssetID",
              "Mac"
            ], [
              "FoundByLastScanTypeBitmask"
            ]);
            DbAdapterHelper.UpdateWithAdapter(dbDataAdapter, "SaveMacAddresses", storedRows, conn, false, [
              "FoundByLastScanTypeBitmask"
            ]);
            // The primary MAC wins over asset.Mac for the tblassets column; when both are blank
            // the stored value is left untouched.
            if (!string.IsNullOrWhiteSpace(asset.Mac) || !string.IsNullOrWhiteSpace(primaryMacAddress))
            {
              DB.Instance.ExecuteNonQuery(conn, "UPDATE tblassets SET mac=@mac WHERE AssetID=@AssetID", DB.Instance.NewDBParameter("@mac", !string.IsNullOrWhiteSpace(primaryMacAddress) ? primaryMacAddress : asset.Mac), DB.Instance.NewDBParameter("@AssetID", asset.AssetIdNumeric));
            }

            AssetMacAddressManager.MarkLastSeenByScanType(asset.MacAddresses?.ToList(), scanType, true, ctx);
          }
        }
        catch (Exception exception)
        {
          Logger.DBG(asset, exception);
        }

        scannedRows?.Dispose();
        dbDataAdapter.SelectCommand?.Dispose();
      }
    }
  }

  /// <summary>
  /// True for placeholder OIDs, ignored versions, and OIDs cached as access points or cloud, VMware
  /// or Xen UPS types.
  /// </summary>
  private static bool IsSkippableSysOid(string sysobjectid)
  {
    if (string.IsNullOrWhiteSpace(sysobjectid))
    {
      return false;
    }
    else
    {
      sysobjectid = sysobjectid.Trim();
      // These short values carry no vendor subtree, so they cannot identify a device.
      if (sysobjectid == "0" || sysobjectid == "0.0" || sysobjectid == "0.1" || sysobjectid == "1.0" || sysobjectid == "1")
      {
        return true;
      }
      else
      {
        if (IgnoredVersions.Contains(sysobjectid))
        {
          return true;
        }

        TsysOidLookupCachedRow data = CacheRegistry.Instance.TsysOidLookup.GetData(sysobjectid);
        return data != null && (data.ItemType == AssetTypes.AccessPoint || data.ItemType == AssetTypes.UpsCloud || data.ItemType == AssetTypes.UpsVmware || data.ItemType == AssetTypes.UpsXen);
      }
    }
  }

  /// <summary>
  /// Same placeholders as IsSkippableSysOid, plus one fixed full OID; unlike that method it never
  /// consults the cache.
  /// </summary>
  private static bool IsSnmpBaseOid(string sysobjectid)
  {
    if (string.IsNullOrWhiteSpace(sysobjectid))
    {
      return false;
    }
    else
    {
      sysobjectid = sysobjectid.Trim();
      if (sysobjectid == "0" || sysobjectid == "0.0" || sysobjectid == "0.1" || sysobjectid == "1.0" || sysobjectid == "1" || sysobjectid == "1.3.6.1.4.1.8072.3.2.10")
      {
        return true;
      }
      else
      {
        return false;
      }
    }
  }

  public static bool IsDellOid(string sysobjectid)
  {
    if (sysobjectid == null)
    {
      return false;
    }

    sysobjectid = sysobjectid.Trim();
    // Matching is by prefix, so any OID under this subtree counts; the trailing dot stops a match
    // on a sibling such as ...10893.
    return sysobjectid.StartsWith("1.3.6.1.4.1.674.10892.");
  }

  /// <summary>
  /// Stores at most one tblUps row per asset; with no UPS data nothing is read or written.
  /// </summary>
  private static void SaveUpsSnmpInfo(ScanningAsset asset, IDbConnection conn)
  {
    if (asset.UpsSnmpInfo == null)
    {
      return;
    }

    DataTable storedRows = new DataTable();
    DataTable scannedRows = null;

    try
    {
      using (DbDataAdapter dbDataAdapter = DB.Instance.NewDbDataAdapter())
      {
        dbDataAdapter.SelectCommand = DB.Instance.NewDbCommand("SELECT * FROM tblUps where AssetID=@AssetId", conn);
        DB.Instance.AddParameterWithValue(dbDataAdapter.SelectCommand, "@AssetId", asset.AssetID);
        dbDataAdapter.Fill(storedRows);
        scannedRows = storedRows.Clone();
        scannedRows.Clear();
        DataRow row = scannedRows.NewRow();
        row["AssetId"] = asset.AssetID;
        asset.UpsSnmpInfo.FillDataRow(row);
        scannedRows.Rows.Add(row);
        // Syncing one new row against what was loaded lets an existing row be updated instead of
        // duplicated.
        TableSyncHelper.SyncTable(storedRows, scannedRows, "tblUps", null);
        DbAdapterHelper.UpdateWithAdapter(dbDataAdapter, "saveUpsSnmpInfo", storedRows, conn, false, null);
      }
    }
    catch (Exception exception)
    {
      Logger.DBG(exception, "Error saving ups smnp info for " + asset.AssetUnique);
    }

    scannedRows?.Dispose();
    storedRows.Dispose();
  }

  private static void SaveAssetRelations(IScanningAsset asset, IDbConnection conn)
  {
    try
    {
      if (asset.Relations == null)
      {
        return;
      }

      // The connection is opened here and always closed in finally, even on early return or error.
      DB.Instance.OpenConn(conn);
      foreach (Relation relation in asset.Relations)
      {
        string commandText;
        switch (relation.Direction)
        {
          case Relation.RelationDirection.Both:
            // Both-direction links match either orientation, so an existing reverse row counts as
            // present and no duplicate is inserted.
            commandText = "SELECT RelationID FROM tblAssetRelations WHERE ((ParentAssetID = @thisId AND ChildAssetID = @otherId) OR (ParentAssetID = @otherId AND ChildAssetID = @thisId)) AND Type = @type";
            break;
          case Relation.RelationDirection.IncomingRelation:
            commandText = "SELECT RelationID FROM tblAssetRelations WHERE ParentAssetID = @otherId AND ChildAssetID = @thisId AND Type = @type";
            break;
          case Relation.RelationDirection.OutgoingRelation:
            commandText = "SELECT RelationID FROM tblAssetRelations WHERE ParentAssetID = @thisId AND ChildAssetID = @otherId AND Type = @type";
            break;
          default:
            // An unknown direction stops the whole loop, so any later relations are not saved.
            return;
        }


        object existingRelationId = DB.Instance.ExecuteScalar(conn, commandText, DB.Instance.NewDBParameter("@thisId", asset.AssetIdNumeric), DB.Instance.NewDBParameter("@otherId", relation.RelatedAssetId), DB.Instance.NewDBParameter("@type", relation.Type));
        if (existingRelationId == null || existingRelationId is DBNull)
        {
          switch (relation.Direction)
          {
            case Relation.RelationDirection.Both:
            case Relation.RelationDirection.IncomingRelation:
              // A new Both link is stored with the other asset as parent, the same way as an
              // incoming one.
              commandText = "INSERT INTO tblAssetRelations (ParentAssetID, ChildAssetID, Type, Comments) VALUES (@otherId, @thisId, @type, @comment)";
              break;
            case Relation.RelationDirection.OutgoingRelation:
              commandText = "INSERT INTO tblAssetRelations (ParentAssetID, ChildAssetID, Type, Comments) VALUES (@thisId, @otherId, @type, @comment)";
              break;
            default:
              return;
          }


          DB.Instance.ExecuteNonQuery(conn, commandText, DB.Instance.NewDBParameter("@thisId", asset.AssetIdNumeric), DB.Instance.NewDBParameter("@otherId", relation.RelatedAssetId), DB.Instance.NewDBParameter("@type", relation.Type), DB.Instance.NewDBParameter("@comment", relation.Comment));
        }
      }

      return;
    }
    catch (Exception exception)
    {
      Logger.Info(asset, exception);
      return;
    }
    finally
    {
      DB.Instance.CloseConn(conn);
    }
  }

  /// <summary>
  /// Probes web ports in order 80, 443, 8080, 8443; each later probe is skipped once a signature is
  /// found or the asset type rules it out.
  /// </summary>
  private static async Task<bool> DetectHttpSignatureAsync(IScanningAsset asset, IScanConfig config, bool found)
  {
    if (found)
    {
      Logger.LogSection(LogSection.SignatureTest, LogLevel.Trace, asset, "Skipping HTTP, Windows detected");
    }
    else
    {
      IPortScanner portScanner = asset.PortScanner;
      // Slots 1 and 10 are placeholders filled below with the asset's SSH and SIP ports.
      int[] ports = new int[] { 21, 0, 23, 25, 80, 443, 8080, 8443, 8008, 62078, 0, 9100 };
      // A non-positive SSH port falls back to 22.
      ports[1] = asset.SshPort <= 0 ? 22 : asset.SshPort;
      ports[10] = asset.SipPort;
      portScanner.ScanOpenPortTCP(ports);
      found = await HttpProbe.ProbeAsync(80, HttpProtocol.HTTP, asset, config, found);
    }

    if (found || asset.IsCisco || asset.AssetType == AssetTypes.NetworkSwitch || asset.AssetType == AssetTypes.AccessPoint)
    {
      LogHttpSkip(asset, found, "Skipping HTTPS");
    }
    else
    {
      found = await HttpProbe.ProbeAsync(443, HttpProtocol.HTTPS, asset, config, found);
    }

    // 8080 is skipped when HTTP data already exists, e.g. from port 80.
    if (found || asset.IsCisco || asset.AssetType == AssetTypes.SipDevice || asset.AssetType == AssetTypes.NetworkSwitch || asset.AssetType == AssetTypes.AccessPoint || !asset.HttpData.TrueForAll((HttpInfo info) => info.HttpProtocol != HttpProtocol.HTTP))
    {
      LogHttpSkip(asset, found, "Skipping HTTP 8080");
    }
    else
    {
      found = await HttpProbe.ProbeAsync(8080, HttpProtocol.HTTP, asset, config, found);
    }

    // 8443 is skipped when HTTPS data already exists, e.g. from port 443.
    if (found || asset.IsCisco || asset.AssetType == AssetTypes.SipDevice || asset.AssetType == AssetTypes.NetworkSwitch || asset.AssetType == AssetTypes.AccessPoint || !asset.HttpData.TrueForAll((HttpInfo info) => info.HttpProtocol != HttpProtocol.HTTPS))
    {
      LogHttpSkip(asset, found, "Skipping HTTP 8443");
    }
    else
    {
      found = await HttpProbe.ProbeAsync(8443, HttpProtocol.HTTPS, asset, config, found);
    }

    return found;
  }
}
