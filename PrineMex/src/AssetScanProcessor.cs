using Ralvorix.EF.Toolkit;
using Ralvorix.FeatureToggles;
using Ralvorix.Scanning.Parsers;
using Ralvorix.Scanning.Utilities;
using PrineMex.BL.IpScanning;
using PrineMex.DL.Infrastructure;
using PrineMex.DL.Snmp;
using PrineMex.Domain;
using PrineMex.Domain.CachedDbClasses;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;
using PrineMex.IBL;
using PrineMex.IBL.AssetChangeLog;
using PrineMex.IBL.DatabaseCache;
using PrineMex.IBL.Displayers.Service;
using PrineMex.IBL.Families;
using PrineMex.IBL.Linux;
using PrineMex.IBL.NetworkDiscovery.OT;
using PrineMex.IBL.Ot;
using PrineMex.IBL.Softwares;
using PrineMex.IBL.Support;
using PrineMex.IpScanning;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.BaseClasses;
using PrineMex.Utilities.Caching;
using PrineMex.Utilities.ELinq;
using PrineMex.Utilities.ELinq.Threading;
using PrineMex.Utilities.Strings;
using Ralvorix.Utilities.Unopinionated.FileSystem;
using Ralvorix.Utilities.Unopinionated.Misc;
using Ralvorix.Utilities.Unopinionated.NetworkUtilities;
using PrineMex;
using PrineMex.BaseClasses;
using PrineMex.Domain;
using PrineMex.Jobs;
using PrineMex.Linux;
using PrineMex.NetworkUtilities;
using PrineMex.SNMP;
using PrineMex.ScanningServices;
using SMBLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

internal sealed partial class AssetScanProcessor : IIpScan
{
    private static void UpdateDeviceCust(ScanningAsset asset, IDbConnection connection, IDateTimeService dateTimeService, Dictionary<AssetField, AssetChangeSource> changeSources, DbDataAdapter adapter, DataTable table, DuplicateCheckResult? duplicateCheckResult)
    {
        // The adapter is shared with other updates; clearing the commands keeps earlier insert,
        // update or delete commands from being used when this table is saved.
        adapter.InsertCommand = null;
        adapter.DeleteCommand = null;
        adapter.UpdateCommand = null;
        adapter.SelectCommand = DB.Instance.NewDbCommand("select * from tblAssetCustom where assetid =@assetid", connection, new DbParameter[0]);
        DB.Instance.AddParameterWithValue(adapter.SelectCommand, "@assetid", asset.AssetIdNumeric);
        // Reset clears rows and columns from any earlier use of this shared table, so Fill
        // rebuilds the schema from tblAssetCustom alone.
        table.Reset();
        adapter.Fill(table);
        DataRow dataRow;
        bool isNew;
        // No tblAssetCustom row yet: a new one is added with State 1 and isNew set, so the Set*
        // helpers below ignore the user locks, which have no value on a fresh row.
        if (table.Rows.Count == 0)
        {
            isNew = true;
            dataRow = table.NewRow();
            table.Rows.Add(dataRow);
            dataRow.BeginEdit();
            dataRow["AssetiD"] = asset.AssetID;
            dataRow["State"] = 1;
        }
        else
        {
            isNew = false;
            dataRow = table.Rows[0];
            dataRow.BeginEdit();
            // An existing record's State is reset to 1 only when both CacheRegistry.Instance checks
            // allow it for the stored state; otherwise a state set by a user survives the rescan.
            if (CacheRegistry.Instance.MakeActive(true) && CacheRegistry.Instance.CanChangeStateOnRescan(Utils.FixDbNullInt(dataRow["State"])))
            {
                dataRow["State"] = 1;
            }
        }
        // Banners are normalized, then cut to the column width, 500 characters here and 255 for
        // SSH, so overlong values do not fail the save.
        dataRow["HTTPTitle"] = StringHelper.Left(StringHelper.NormalizeBanner(asset.HttpTitle), 500);
        dataRow["HttpServer"] = StringHelper.Left(StringHelper.NormalizeBanner(asset.HttpServer), 500);
        dataRow["HttpsServer"] = StringHelper.Left(StringHelper.NormalizeBanner(asset.HttpsServer), 500);
        dataRow["FTPheader"] = StringHelper.Left(StringHelper.NormalizeBanner(asset.FtpHeader), 500);
        dataRow["SMTPheader"] = StringHelper.Left(StringHelper.NormalizeBanner(asset.SMTPHeader), 500);
        SetSnmpOid(asset, dataRow, duplicateCheckResult);
        SetDnsName(asset, dataRow);
        dataRow["SSHServer"] = StringHelper.Left(StringHelper.NormalizeBanner(asset.SSHServer), 255);
        dataRow["DmidecodeError"] = asset.DmidecodeNotInstalled;
        dataRow["Printerstatus"] = asset.PrinterInfo.PrinterStatus;
        dataRow["HardwareVersion"] = StringHelper.Left(asset.HardwareVersion.Trim(), 50);
        dataRow["SoftwareVersion"] = StringHelper.Left(asset.SoftwareVersion.Trim(), 50);
        dataRow["FirmwareVersion"] = StringHelper.Left(asset.FirmwareVersion.Trim(), 50);
        dataRow["DeviceVersion"] = StringHelper.Left(asset.DeviceVersion.Trim(), 50);
        SetPrintedPages(asset, dataRow);
        SetPrintedColorPages(asset, dataRow);
        SetPrintedMonoPages(asset, dataRow);
        SetLocation(asset, isNew, dataRow);
        SetManufacturer(asset, isNew, dataRow);
        SetContact(asset, isNew, dataRow);
        SetModel(asset, isNew, dataRow);
        SetSerialNumber(asset, changeSources, isNew, dataRow);
        SetSystemSku(asset, isNew, dataRow);
        // Lastchanged always takes the database clock, not the scanner's, so times from different
        // scan servers can be compared.
        dataRow["Lastchanged"] = dateTimeService.GetDatabaseDateTime();
        // Debug header data is written before EndEdit so it is part of the same row change.
        ExtraDebugInfoEx.UpdateAssetWWWHeaders(asset.DebugInfo, dataRow, CacheRegistry.Instance);
        dataRow.EndEdit();
        if (isNew)
        {
            // A new row has no earlier values to compare, so it is saved first and every field is
            // then logged as new through AddChangeLogForNewAssetCustom.
            DbAdapterHelper.UpdateWithAdapter(adapter, "UpdateDeviceCust", table, connection, true, null);
            assetChangeLogManager.AddChangeLogForNewAssetCustom(dataRow, asset.AssetIdNumeric, AssetChangeSource.IPLocal, changeSources);
            return;
        }
        // For an existing row the save is handed over as a delegate, so the change log code
        // decides when the row is written relative to reading its changed fields; the row must not
        // be saved before that call.
        Action updateAction = () => DbAdapterHelper.UpdateWithAdapter(adapter, "UpdateDeviceCust", table, connection, true, null);
        assetChangeLogManager.AddChangeLogForChangedAssetCustom(dataRow, asset.AssetIdNumeric, AssetChangeSource.IPLocal, updateAction, changeSources);
    }

    private static void SetSnmpOid(ScanningAsset asset, DataRow row, DuplicateCheckResult? duplicateCheckResult)
    {
        // The HasValue test keeps a null result on the overwrite path.
        if (duplicateCheckResult.HasValue && duplicateCheckResult == DuplicateCheckResult.ExtendedDuplicate && !string.IsNullOrEmpty(row["SnmpOID"].ToString()))
        {
            return;
        }
        row["SnmpOID"] = StringHelper.Left(asset.ObjectID.Trim(), 150);
    }

    private static void SetSystemSku(ScanningAsset asset, bool isNew, DataRow row)
    {
        if (isNew || !Utils.Locked(row["LockSystemSKU"]))
        {
            // With ClearSkuIfNotFound set to 1, a missing SKU empties the column; by default (0)
            // the old SKU is kept.
            if (!string.IsNullOrEmpty(asset.SystemSKU))
            {
                row["SystemSku"] = StringHelper.Left(asset.SystemSKU.Trim(), 200);
            }
            else if (ConfigurationReader.GetIntSetting("ClearSkuIfNotFound", 0, null) == 1)
            {
                row["SystemSku"] = string.Empty;
            }
        }
    }

    private static void SetSerialNumber(IScanningAsset asset, IDictionary<AssetField, AssetChangeSource> changeSources, bool isNew, DataRow row)
    {
        string text = asset.SerialNumber?.Trim() ?? string.Empty;
        // A locked serial number is only replaced on a new row. On an unlocked existing row, an
        // empty or whitespace scan keeps the old value instead of wiping it.
        if (isNew || (!Utils.Locked(row["serialnumberlock"]) && !text.IsNullOrWhiteSpace()))
        {
            row["Serialnumber"] = StringHelper.Left(text, 100);
        }
        // SerialNumberScanned keeps the raw scanned value whatever the lock, but not when nothing
        // was found or when the serial number's change source is Antivirus.
        if (!(text == string.Empty) && (changeSources == null || !changeSources.ContainsKey(AssetField.Serialnumber) || changeSources[AssetField.Serialnumber] != AssetChangeSource.Antivirus))
        {
            // Both columns hold 100 characters; a 120 character serial is logged and stored as its
            // first 100.
            if (text != null && text.Length > 100)
            {
                Logger.Warn("Serial number for " + asset.AssetUnique + " will be truncated: " + text);
            }
            row["SerialNumberScanned"] = StringHelper.Left(text, 100);
        }
    }

    private static void SetModel(ScanningAsset asset, bool isNew, DataRow row)
    {
        if (isNew || !Utils.Locked(row["Modellock"]))
        {
            row["Model"] = StringHelper.Left(asset.Model.Trim(), 200);
        }
    }

    private static void SetContact(ScanningAsset asset, bool isNew, DataRow row)
    {
        if (isNew || !Utils.Locked(row["Contactlock"]))
        {
            row["Contact"] = StringHelper.Left(asset.Contact.Trim(), 200);
        }
    }

    private static void SetManufacturer(ScanningAsset asset, bool isNew, DataRow row)
    {
        if (isNew || !Utils.Locked(row["Manufacturerlock"]))
        {
            row["Manufacturer"] = StringHelper.Left(asset.Manufacturer.Trim(), 200);
        }
    }

    private static void SetLocation(ScanningAsset asset, bool isNew, DataRow row)
    {
        if (isNew || !Utils.Locked(row["Locationlock"]))
        {
            row["Location"] = StringHelper.Left(asset.Location.Trim(), 300);
        }
    }

    private static void SetPrintedMonoPages(ScanningAsset asset, DataRow row)
    {
        // Page counters that are missing or not whole 32-bit numbers, such as "" or "12.5", are
        // stored as DBNull rather than 0, so no count is shown as zero pages.
        if (int.TryParse(asset.PrinterInfo.PrintedMonoPages, out var result))
        {
            row["PrintedMonoPages"] = result.ToString();
        }
        else
        {
            row["PrintedMonoPages"] = DBNull.Value;
        }
    }

    private static void SetPrintedColorPages(ScanningAsset asset, DataRow row)
    {
        if (int.TryParse(asset.PrinterInfo.PrintedColorPages, out var result))
        {
            row["PrintedColorPages"] = result.ToString();
        }
        else
        {
            row["PrintedColorPages"] = DBNull.Value;
        }
    }

    private static void SetPrintedPages(ScanningAsset asset, DataRow row)
    {
        if (int.TryParse(asset.PrinterInfo.PrintedPages, out var result))
        {
            row["Printedpages"] = result.ToString();
        }
        else
        {
            row["Printedpages"] = DBNull.Value;
        }
    }

    private static void SetDnsName(ScanningAsset asset, DataRow row)
    {
        // Null characters are removed from a non-empty DNS name before trimming, since they can
        // come back from name lookups.
        if (!asset.DNSName.IsNullOrEmpty())
        {
            row["DNSName"] = StringHelper.Left(asset.DNSName.Replace("\0", string.Empty).Trim(), 500);
        }
        else
        {
            row["DNSName"] = StringHelper.Left(asset.DNSName.Trim(), 500);
        }
    }

    private static void UpdateLastSeen(ScanningAsset asset, DataRow row, DateTime scanTime)
    {
        // Devices reached over SSH, or of a Unix-like or VMware type, only count as seen after a
        // successful login; an open port alone does not update LastSeen or ScanSuccessful.
        if (!asset.NoSsh && (asset.SSHServer != string.Empty || asset.AssetType == AssetTypes.Linux || asset.AssetType == AssetTypes.Unix || asset.AssetType == AssetTypes.Vmware || asset.AssetType == AssetTypes.Mac || asset.AssetType == AssetTypes.Vcenter))
        {
            if (asset.LoginSucceeded)
            {
                row["LastSeen"] = scanTime;
                asset.ScanSuccessful = true;
            }
        }
        else
        {
            row["LastSeen"] = scanTime;
            asset.ScanSuccessful = true;
        }
    }

    private static void SetServiceVersion(bool unpingable, DataRow row)
    {
        if (unpingable)
        {
            row["ServiceVersion"] = CacheRegistry.Instance.ServiceVersion;
        }
    }

    private static void SetLastTriggered(ScanningAsset asset, DataRow row, DateTime scanTime)
    {
        if (asset.ScanMethod == ScanMethod.PortScanning || asset.ScanMethod == ScanMethod.Ping)
        {
            row["LastTriggered"] = scanTime;
        }
    }

    private static void SetUptime(ScanningAsset asset, DataRow row)
    {
        // An uptime of 0 means none was read and is stored as DBNull.
        if (asset.Uptime != 0L)
        {
            row["uptime"] = asset.Uptime;
        }
        else
        {
            row["uptime"] = DBNull.Value;
        }
    }

    private static void SetLastIpScan(bool unpingable, DataRow row, DateTime scanTime, ScanMethod scanMethod)
    {
        // A Ping scan does not set LastIPScan, even for an unpingable device.
        if (unpingable && scanMethod != ScanMethod.Ping)
        {
            row["LastIPScan"] = scanTime;
        }
    }

    private static void SetScanServer(bool byPassPing, bool bypassPingForTcpRescan, DataRow row)
    {
        if (byPassPing || bypassPingForTcpRescan)
        {
            row["Scanserver"] = CacheRegistry.Instance.ThisServer;
        }
    }

    private static void UpdateLastSeenForIpScan(ScanningAsset asset, DataRow row, DateTime scanTime)
    {
        // Unlike UpdateLastSeen, Unix is not in this list, and a device without SSH must show some
        // evidence such as a MAC, manufacturer, model, a saved ping or console HTTP data before it
        // counts as seen.
        if (!asset.NoSsh && (asset.SSHServer != string.Empty || asset.AssetType == AssetTypes.Linux || asset.AssetType == AssetTypes.Mac || asset.AssetType == AssetTypes.Vmware || asset.AssetType == AssetTypes.Vcenter))
        {
            if (asset.LoginSucceeded)
            {
                row["LastSeen"] = scanTime;
                asset.ScanSuccessful = true;
            }
        }
        else if (!string.IsNullOrWhiteSpace(asset.Mac) || !string.IsNullOrWhiteSpace(asset.Manufacturer) || !string.IsNullOrWhiteSpace(asset.Model) || (asset.SavePingedIP && !asset.DontPing) || (asset.AssetType == AssetTypes.Console && asset.HttpData.Any()))
        {
            row["LastSeen"] = scanTime;
            asset.ScanSuccessful = true;
        }
    }

    private static void SetSiteId(DataRow row)
    {
        if (!CacheRegistry.Instance.SiteId.IsNullOrEmpty())
        {
            row["siteID"] = CacheRegistry.Instance.SiteId;
        }
    }

    private static void SetDomain(ScanningAsset asset, DataRow row)
    {
        // Windows assets always take the scanned domain, even empty; other types only when one was
        // found.
        if (asset.AssetType == AssetTypes.Windows || !asset.Domain.IsNullOrEmpty())
        {
            row["Domain"] = asset.Domain;
        }
    }

    private static void SetDescription(ScanningAsset asset, DataRow row)
    {
        if (!Utils.Locked(row["Descriptionlock"]))
        {
            row["Description"] = StringHelper.Left(asset.Description.Trim(), 250);
        }
    }

    private static void SetAssetName(ScanningAsset asset, DataRow row)
    {
        // Every branch applies the same lock rule and write; the type checks only pick which scan
        // result the name came from.
        if (asset.AssetType == AssetTypes.Mac && asset.MacScanResult?.MacOSInfo != null)
        {
            if (!Utils.Locked(row["Assetnamelock"]))
            {
                row["Assetname"] = StringHelper.Left(asset.AssetName.Trim(), 200);
            }
        }
        else if (asset.AssetType == AssetTypes.Vmware && asset.Esxi != null)
        {
            if (!Utils.Locked(row["Assetnamelock"]))
            {
                row["Assetname"] = StringHelper.Left(asset.AssetName.Trim(), 200);
            }
        }
        else if (asset.AssetType == AssetTypes.Vcenter && asset.VCenter != null)
        {
            if (!Utils.Locked(row["Assetnamelock"]))
            {
                row["Assetname"] = StringHelper.Left(asset.AssetName.Trim(), 200);
            }
        }
        else if (!Utils.Locked(row["Assetnamelock"]))
        {
            row["Assetname"] = StringHelper.Left(asset.AssetName.Trim(), 200);
        }
    }

    private static void SetAssetType(ScanningAsset asset, DataRow row)
    {
        if (!Utils.Locked(row["AssetTypeLock"]))
        {
            // An unreadable stored type becomes the enum default.
            AssetTypes storedType = (Enum.TryParse<AssetTypes>(row["AssetType"]?.ToString(), out var result) ? result : default(AssetTypes));
            // A stored type is only overwritten when existing data is not marked more important
            // and the stored type is AssetUnknown or Meraki, or the scan found a real type, so an
            // unknown result never replaces a known type.
            if (!assetTypePriority.IsExistingDataMoreImportant(asset.AssetIdNumeric, storedType) && (storedType == AssetTypes.AssetUnknown || storedType == AssetTypes.Meraki || asset.AssetType != AssetTypes.AssetUnknown))
            {
                row["AssetType"] = asset.AssetType;
            }
        }
    }

    private static void SetMac(ScanningAsset asset, DataRow row)
    {
        // A MAC entered by hand (ManualMAC) is never replaced, and an empty scanned MAC never
        // clears the stored one.
        if (!Utils.FixDbNull<bool>(row["ManualMAC"]) && !asset.Mac.IsNullOrWhiteSpace())
        {
            row["Mac"] = asset.Mac;
        }
    }

    private static void SetMacUser(ScanningAsset asset, DataRow row)
    {
        if (asset.AssetType == AssetTypes.Mac && !asset.UserName.IsNullOrEmpty())
        {
            row["Username"] = asset.UserName;
            row["Userdomain"] = asset.UserDomain;
        }
    }

    private static void SaveLinuxInfo(ScanningAsset asset, IDbConnection connection, IDateTimeService dateTimeService)
    {
        if (LinuxScanSaving.UsesLinuxScanningManager(asset))
        {
            DiContainer.GetInstance<ILinuxScanningManager>().SaveLinuxInfo(asset, connection);
        }
        else
        {
            new LinuxScanningRepository(dateTimeService, DiContainer.GetInstance<ISoftwareUniManager>()).SaveLinuxInfo(asset, connection);
        }
    }

    internal static void FindFreshInstallAsset(ScanningAsset asset, IDbConnection connection, DataTable table, DbDataAdapter adapter)
    {
        // Lookups run in order, MAC first, then IPv4, then IPv6, each only while nothing is found,
        // and only for assets detected during a fresh install. Later lookups are skipped once a
        // match fills the table.
        if (table.Rows.Count == 0 && !asset.Mac.IsNullOrWhiteSpace())
        {
            adapter.SelectCommand = DB.Instance.NewDbCommand("SELECT tblAssets.* FROM tblAssets \r\n                                                            INNER JOIN tblAssetRadarDevice ON tblAssets.Mac = tblAssetRadarDevice.MacAddress \r\n                                                            WHERE tblAssets.Mac=@Mac AND tblAssetRadarDevice.DetectedDuringFreshInstall=1", connection);
            DB.Instance.AddParameterWithValue(adapter.SelectCommand, "@Mac", asset.Mac);
            adapter.Fill(table);
        }
        if (table.Rows.Count == 0 && !asset.IpAddress.IsNullOrWhiteSpace())
        {
            adapter.SelectCommand = DB.Instance.NewDbCommand("SELECT tblAssets.* FROM tblAssets \r\n                                                            INNER JOIN tblAssetRadarDevice ON tblAssets.IPAddress = tblAssetRadarDevice.Ipv4Address \r\n                                                            WHERE tblAssets.IpAddress=@IpAddress AND tblAssetRadarDevice.DetectedDuringFreshInstall=1", connection);
            DB.Instance.AddParameterWithValue(adapter.SelectCommand, "@IpAddress", asset.IpAddress);
            adapter.Fill(table);
            if (table.Rows.Count == 0)
            {
                adapter.SelectCommand = DB.Instance.NewDbCommand("SELECT tblAssets.* FROM tblAssets \r\n                                                            INNER JOIN tblAssetRadarDevice ON tblAssets.IPAddress = tblAssetRadarDevice.Ipv6Address \r\n                                                            WHERE tblAssets.IpAddress=@IpAddress AND tblAssetRadarDevice.DetectedDuringFreshInstall=1", connection);
                DB.Instance.AddParameterWithValue(adapter.SelectCommand, "@IpAddress", asset.IpAddress);
                adapter.Fill(table);
            }
        }
    }

    private static bool IsAssetTypeExcluded(ScanningAsset asset)
    {
        if (CacheRegistry.Instance.TsysAssetTypeExclude.GetData((int)asset.AssetType) != null)
        {
            return true;
        }
        return false;
    }

    public bool AssetTypeIsExcluded(AssetTypes e)
    {
        if (CacheRegistry.Instance.TsysAssetTypeExclude.GetData((int)e) != null)
        {
            return true;
        }
        return false;
    }

    public static int GetAssetIdByUnique(string assetUnique, IDbConnection connection)
    {
        try
        {
            // A missing asset, a DBNull or a query error all give 0, which callers must treat as
            // not found.
            return Utils.FixDbNullInt(DB.Instance.ExecuteScalar(connection, "select AssetID from tblAssets where AssetUnique=@AssetUnique", DB.Instance.NewDBParameter("@AssetUnique", assetUnique)));
        }
        catch (Exception exception)
        {
            Logger.DBG(exception, "Error during get assetid from asset unique");
        }
        return 0;
    }

    private static void SaveSnmpInfo(ScanningAsset asset, IDbConnection connection, IDateTimeService dateTimeService)
    {
        if (asset.SnmpInterfaceInfo == null)
        {
            return;
        }
        IDbContext dbContext = DbContextFactory.Create(connection);
        try
        {
            AsServer asServerByName = asServerRepository.GetAsServerByName(CacheRegistry.Instance.ThisServer, dbContext);
            try
            {
                DbDataAdapter interfaceAdapter = DB.Instance.NewDbDataAdapter();
                try
                {
                    DbDataAdapter macAdapter = DB.Instance.NewDbDataAdapter();
                    try
                    {
                        DbCommand interfaceSelect = DB.Instance.NewDbCommand("SELECT * FROM tblSNMPInfo where Assetid=@Assetid", connection);
                        try
                        {
                            DbCommand macSelect = DB.Instance.NewDbCommand("SELECT * FROM tblSNMPAssetMac where Assetid=@Assetid", connection);
                            try
                            {
                                interfaceAdapter.SelectCommand = interfaceSelect;
                                DB.Instance.AddParameterWithValue(interfaceAdapter.SelectCommand, "@Assetid", asset.AssetIdNumeric);
                                DataTable storedInterfaces = new DataTable();
                                interfaceAdapter.Fill(storedInterfaces);
                                // scannedInterfaces and scannedMacs copy only the schemas; FillScannedSnmpRows fills them
                                // with the scanned rows, which are then synced against the stored
                                // rows in storedInterfaces and storedMacs.
                                DataTable scannedInterfaces = storedInterfaces.Clone();
                                scannedInterfaces.Clear();
                                macAdapter.SelectCommand = macSelect;
                                DB.Instance.AddParameterWithValue(macAdapter.SelectCommand, "@Assetid", asset.AssetIdNumeric);
                                DataTable storedMacs = new DataTable();
                                macAdapter.Fill(storedMacs);
                                DataTable scannedMacs = storedMacs.Clone();
                                FillScannedSnmpRows(asset, dateTimeService, asServerByName, scannedInterfaces, scannedMacs, storedMacs, connection);
                                // A scanned interface with no port name takes the stored PortName
                                // for the same IfIndex; two null IfIndex values also count as
                                // equal. Only non-blank stored names are copied.
                                foreach (DataRow scannedRow in scannedInterfaces.Rows)
                                {
                                    foreach (DataRow storedRow in storedInterfaces.Rows)
                                    {
                                        int? scannedIfIndex = scannedRow["IfIndex"] as int?;
                                        int? storedIfIndex = storedRow["IfIndex"] as int?;
                                        if (scannedIfIndex.GetValueOrDefault() == storedIfIndex.GetValueOrDefault() & scannedIfIndex.HasValue == storedIfIndex.HasValue && string.IsNullOrWhiteSpace(scannedRow["PortName"] as string) && !string.IsNullOrWhiteSpace(storedRow["PortName"] as string))
                                        {
                                            scannedRow["PortName"] = storedRow["PortName"];
                                            break;
                                        }
                                    }
                                }
                                RemoveDuplicateMacRows(scannedMacs);
                                // Rows are matched on AssetID and IfIndex, with PortName passed
                                // separately, so names kept from the stored rows are not lost in
                                // the sync.
                                TableSyncHelper.SyncRows(storedInterfaces, scannedInterfaces, new List<string> { "AssetID", "IfIndex" }, new[] { "PortName" });
                                TableSyncHelper.SyncRows(storedMacs, scannedMacs, new List<string> { "AssetID", "AssetMacAddress" }, null);
                                // Interface rows are saved before the MAC rows and before the ARP
                                // table and SaveSnmpIpAddresses run.
                                DbAdapterHelper.UpdateWithAdapter(interfaceAdapter, "SaveSNMPInfo", storedInterfaces, connection);
                                DbAdapterHelper.UpdateWithAdapter(macAdapter, "SavetblSNMPAssetMac", storedMacs, connection);
                                SaveSnmpArpTable(asset, connection, dateTimeService);
                                SaveSnmpIpAddresses(asset, connection, dateTimeService);
                                scannedMacs.Dispose();
                                storedInterfaces.Dispose();
                            }
                            finally
                            {
                                if (macSelect != null)
                                {
                                    macSelect.Dispose();
                                }
                            }
                        }
                        finally
                        {
                            if (interfaceSelect != null)
                            {
                                interfaceSelect.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        if (macAdapter != null)
                        {
                            macAdapter.Dispose();
                        }
                    }
                }
                finally
                {
                    if (interfaceAdapter != null)
                    {
                        interfaceAdapter.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure in the SNMP save is only logged, so the rest of the asset save goes
                // on; the ARP queueing and LogSnmpSummary below still run.
                Logger.Info(asset, exception);
            }
        }
        finally
        {
            if (dbContext != null)
            {
                dbContext.Dispose();
            }
        }
        // ARP entries are queued for device discovery only when the feature is on and the table
        // has entries; a null or empty table queues nothing.
        if (FeatureTogglesProvider.IsConnectedDeviceDiscoveryEnabled && asset.SnmpArpTable != null && asset.SnmpArpTable.Count > 0)
        {
            Logger.LogSection(LogSection.Global, LogLevel.Debug, asset, $"Queueing {asset.SnmpArpTable.Count} ARP table entries for processing");
            DeviceDiscoveryProcessingJob.QueueEntries(asset.SnmpArpTable);
        }
        LogSnmpSummary(asset);
    }

    private static void SaveSnmpArpTable(ScanningAsset asset, IDbConnection connection, IDateTimeService dateTimeService)
    {
        if (!FeatureTogglesProvider.IsConnectedDeviceDiscoveryEnabled)
        {
            return;
        }
        // One database timestamp is taken and used for the whole ARP batch.
        DateTime databaseDateTime = dateTimeService.GetDatabaseDateTime();
        // ARP rows are keyed on AssetID, IfIndex and IpAddress. Only non-null entry values are
        // assigned, so a missing value does not overwrite a stored one.
        SaveRowsByKey(asset, connection, databaseDateTime, asset.SnmpArpTable, "tblSNMPArp", new[] { "AssetID", "IfIndex", "IpAddress" }, delegate (ArpTableEntry entry, DataRow row)
        {
            Utils.AssignIfNotNull(row, "AssetIPType", entry.Family);
            Utils.AssignIfNotNull(row, "AssetIPAddress", entry.IpAddress);
            Utils.AssignIfNotNull(row, "AssetMacAddress", entry.MacAddress);
            Utils.AssignIfNotNull(row, "CreationDate", entry.CreationTime);
        });
    }
}
