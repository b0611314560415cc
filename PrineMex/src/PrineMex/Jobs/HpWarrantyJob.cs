/*
 * Finds assets from HP-style manufacturers whose warranty is missing or stale, asks the HP
 * warranty manager for their warranties in chunks, and saves the results. Before each run, Execute
 * checks several gates against the "HP" warranty API key cache row: a pending Network Discovery
 * migration, a missing config row, the daily request limit, the schedule and missing credentials.
 * Execute then opens one database context that FetchWarranty, SaveAsInvalid and UpdateStatus use
 * for status, request counts and invalid serials. SaveWarranties writes warranties through its own
 * raw connection instead. Processing stops after the first chunk that returns an error, and that
 * error becomes the final status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PrineMex.Jobs;
using PrineMex.BL;
using PrineMex.BL.DatabaseCache;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Enums;
using PrineMex.Domain.ScanSchedules;
using PrineMex.Domain.Scanning;
using PrineMex.Domain.Warranty;
using PrineMex.IBL;
using PrineMex.IDL;
using PrineMex.IDL.Warranty;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.Jobs;
using Ralvorix.WarrantyScanning;
using Ralvorix.WarrantyScanning.Hp;
using Ralvorix.WarrantyScanning.Interfaces;
using Ralvorix.EF.Toolkit;
using System.Diagnostics.CodeAnalysis;
using Ralvorix.FeatureToggles;

namespace PrineMex.Jobs
{
    public class HpWarrantyJob : JobDefinition
    {
        private readonly IScanConfig _scanConfiguration;
        private readonly IDbContextFactory _dbContextFactory;
        private readonly IHpWarrantyManager _hpWarrantyManager;
        private readonly IInvalidWarrantySerialRepository _invalidWarrantySerialRepository;
        private readonly IWarrantyApiKeyRepository _warrantyApiKeyRepository;
        private readonly IDateTimeService _dateTimeService;
        private readonly ISystemUpdateRepository _systemUpdateRepository;
        private readonly IWarrantyScanning _warrantyScanning;
        /// <summary>
        /// Each entry becomes a LIKE '%entry%' test on Manufacturer, and the tests are OR-ed
        /// together, so an asset matches when its manufacturer contains any one of these fragments.
        /// </summary>
        private readonly List<string> supportedManufacturers = new List<string>() { "hewlett", "packard", "hp", "hwp" };

        public HpWarrantyJob(IScanConfig scanConfiguration, IDbContextFactory dbContextFactory, IHpWarrantyManager hpWarrantyManager, IInvalidWarrantySerialRepository invalidWarrantySerialRepository, IWarrantyApiKeyRepository warrantyApiKeyRepository, IDateTimeService dateTimeService, ISystemUpdateRepository systemUpdateRepository, IWarrantyScanning warrantyScanning) : base(TimeSpan.FromMinutes(1))
        {
            _scanConfiguration = scanConfiguration ?? throw new ArgumentNullException(nameof(scanConfiguration));
            _dbContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _hpWarrantyManager = hpWarrantyManager ?? throw new ArgumentNullException(nameof(hpWarrantyManager));
            _invalidWarrantySerialRepository = invalidWarrantySerialRepository ?? throw new ArgumentNullException(nameof(invalidWarrantySerialRepository));
            _warrantyApiKeyRepository = warrantyApiKeyRepository ?? throw new ArgumentNullException(nameof(warrantyApiKeyRepository));
            _dateTimeService = dateTimeService ?? throw new ArgumentNullException(nameof(dateTimeService));
            _systemUpdateRepository = systemUpdateRepository ?? throw new ArgumentNullException(nameof(systemUpdateRepository));
            _warrantyScanning = warrantyScanning ?? throw new ArgumentNullException(nameof(warrantyScanning));

            TriggerOnStartup = true;
        }

        public override void Execute(JobExecutionResultEventArgs e)
        {
            // The migration skip only applies while the cloud-migration toggle is on; with the
            // toggle off, a set MigrateToNetworkDiscovery value is ignored.
            if (FeatureTogglesProvider.IsMigrateToCloudEnabled)
            {
                if (_scanConfiguration.TsysConfig.Config.MigrateToNetworkDiscovery != null)
                {
                    Logger.LogSection(LogSection.WarrantyService, LogLevel.Info, $"Skipping {"warranty"} scanning due to migrating to Network Discovery.", LoggingType.File);
                    return;
                }
            }

            // Takes the first cached row whose Type is "HP", ignoring case; every later repository
            // call addresses the row by the literal "HP".
            var cacheInfo = _scanConfiguration.TsysWarrantyApiKeyCache.GetData().FirstOrDefault(f => f.Type.Equals(("HP"), StringComparison.InvariantCultureIgnoreCase));
            if (cacheInfo == null)
            {
                Logger.LogSection(LogSection.WarrantyService, LogLevel.Info, "No config found for HP warranty.", LoggingType.File);
                return;
            }

            var now = _dateTimeService.GetDatabaseDateTime();
            // The limit defaults to 90 when the setting is absent, and the stored count only
            // applies when LastScan falls on today's database date. For example, if LastScan was
            // yesterday with Requests at 120, the check passes and the count is treated as reset.
            var apiRequestLimit = ConfigurationReader.GetIntSetting("HpWarrantyApiRequestLimit", 90);
            if (cacheInfo.LastScan.HasValue
                && cacheInfo.LastScan.Value.Date == now.Date
                && cacheInfo.Requests >= apiRequestLimit)
            {
                Logger.LogSection(LogSection.WarrantyService, LogLevel.Info, $"HP warranty API request limit ({apiRequestLimit}) reached.", LoggingType.File);
                return;
            }

            // Unless the row is flagged Triggered, a row that has scanned before waits until its
            // schedule says a run is due after LastScan, while a row that has never scanned runs
            // at once. This skip returns without logging.
            if ((cacheInfo.Triggered == null || (bool)!cacheInfo.Triggered) &&
                cacheInfo.LastScan.HasValue && !cacheInfo.Schedule.IsScheduledNow(cacheInfo.LastScan.Value))
            {
                return;
            }

            // Empty strings come back when the row has no key or secret, so both cases end here.
            var (key, secret) = GetDecryptedKeyAndSecret(cacheInfo);
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(secret))
            {
                Logger.LogSection(LogSection.WarrantyService, LogLevel.Info, "No HP warranty API key and secret found.", LoggingType.File);
                return;
            }

            // The same context is used for the status writes, request counts, invalid-serial
            // records and the final last-scan update.
            using (var dbContext = _dbContextFactory.Create())
            {
                // The query below selects assets whose serial is non-empty and not listed in
                // tsysInvalidWarrantySerial, and whose manufacturer matches a supported fragment.
                // It also requires that there is no warranty row, no successful warranty, or that
                // the last success plus ScanInterval days is before the database server's current
                // time. A null SystemSku becomes an empty Sku.
                UpdateStatus("Fetching assets to process HP warranty", dbContext);

                // Create a list of assets that need a new scan.
                var assets = DB.Instance.ExecuteDataset($@"SELECT tblAssetCustom.AssetID, tblAssetCustom.Serialnumber, tblAssetCustom.SystemSku 
            FROM tblAssetCustom
            LEFT JOIN tsysInvalidWarrantySerial ON tsysInvalidWarrantySerial.Serialnumber = tblAssetCustom.Serialnumber
            LEFT JOIN tblWarranty ON tblWarranty.AssetId = tblAssetCustom.AssetID
            WHERE tsysInvalidWarrantySerial.InvalidWarrantySerialId IS NULL AND 
            tblAssetCustom.Serialnumber IS NOT NULL AND tblAssetCustom.Serialnumber <> '' AND 
            (tblWarranty.WarrantyId IS NULL OR tblWarranty.LastWarrantySuccess IS NULL OR DATEADD(day, {cacheInfo.ScanInterval}, tblWarranty.LastWarrantySuccess) < GETDATE()) AND 
            ({string.Join(" OR ", supportedManufacturers.Select(m => $"tblAssetCustom.Manufacturer LIKE '%{m}%'"))})")
                    .AsEnumerable()
                    .Select(a => new HpWarrantyDeviceData() { AssetId = a.Field<int>("AssetID"), Serialnumber = a.Field<string>("Serialnumber"), Sku = a.Field<string>("SystemSku") ?? string.Empty })
                    .ToList();

                // An empty message means success; it stays empty when no assets qualify, so that
                // run still ends as "Completed".
                var errorMessage = string.Empty;
                if (assets.Any())
                {
                    UpdateStatus($"Fetching HP warranty for {assets.Count} assets.", dbContext);
                    errorMessage = FetchWarranty(assets, key, secret, dbContext, cacheInfo, now);
                }
                else
                {
                    Logger.LogSection(LogSection.WarrantyService, LogLevel.Info, "No assets found to fetch HP warranty for.", LoggingType.File);
                }

                // Update last scan date and status.
                _warrantyApiKeyRepository.UpdateLastScan("HP", _dateTimeService.GetDatabaseDateTime(), !string.IsNullOrEmpty(errorMessage), dbContext);
                // The flag passed to UpdateLastScan above is the inverse of this test, so it is
                // true exactly when a chunk reported an error.
                UpdateStatus(string.IsNullOrEmpty(errorMessage) ? "Completed" : errorMessage, dbContext);

                // Runs whether the scan succeeded, failed or found no assets.
                _systemUpdateRepository.UpdateCacheItems(dbContext, SystemUpdate.CloudWarranty);
            }
        }

        /// <summary>
        /// Sends chunks one after another and returns the first error message, or an empty string
        /// when every chunk succeeded. Request counts from a failing chunk are still recorded
        /// before the loop stops.
        /// </summary>
        private string FetchWarranty(List<HpWarrantyDeviceData> assets, string key, string secret, IDbContext dbContext, TsysWarrantyApiKeyCachedRow cacheInfo, DateTime now)
        {
            string errorMessage = string.Empty;
            // The chunk size defaults to 50 when the setting is absent; with 120 assets that gives
            // chunks of 50, 50 and 20.
            var chunkSize = ConfigurationReader.GetIntSetting("HpWarrantyApiChunkSize", 50);

            // Split the assets into chunks of 50 devices to prevent the API from timing out.
            var chunks = Utils.Chunk(assets, chunkSize);
            // i only numbers chunks in the log, while requestsUsed is the running total of API
            // requests made during this run.
            var i = 1;
            var requestsUsed = 0;
            foreach (var chunk in chunks)
            {
                // After an error, no further chunk is sent.
                if (!string.IsNullOrEmpty(errorMessage))
                    break;

                Logger.LogSection(LogSection.WarrantyService, LogLevel.Info, $"Fetching HP warranty for chunk {i++} of {chunks.Count()}.", LoggingType.File);

                // Fetch the warranty info.
                var result = _hpWarrantyManager.GetWarrantyHp(chunk, key, secret, (x, y) => LogError(x, y));

                // Set the error message.
                errorMessage = result.ErrorMessage;
                // On failure the chunk's partial results are discarded, and nothing is marked
                // invalid or saved.
                if (string.IsNullOrEmpty(errorMessage))
                {
                    // Save and add the correct id in the error list.
                    SaveAsInvalid(chunk, result.Warranties, dbContext);

                    // Save the warranty to the database.
                    UpdateStatus($"Saving warranty for {result.Warranties.Count} assets.", dbContext);
                    // The whole chunk is saved, including assets that SaveAsInvalid just recorded.
                    SaveWarranties(chunk.ToList(), result.Warranties);
                }

                // Update the requests used.
                if (result.RequestsDone > 0)
                {
                    // The base count comes from the cacheInfo snapshot taken at the start, not
                    // from a fresh read. Each write is therefore base plus the run's cumulative
                    // total. With 30 requests already used today, chunks using 2 and then 3
                    // requests write 32 and then 35. If LastScan was not today, the same chunks
                    // write 2 and then 5.
                    Logger.LogSection(LogSection.WarrantyService, LogLevel.Info, $"{result.RequestsDone} requests used during HP warranty API scan.", LoggingType.File);

                    // Get the current number of requests for today.
                    var currentRequests = cacheInfo.LastScan.HasValue
                                                      && cacheInfo.LastScan.Value.Date == now.Date
                                                          ? cacheInfo.Requests!.Value
                                                          : 0;

                    // Update requests done, add to current requests.
                    requestsUsed += result.RequestsDone;
                    _warrantyApiKeyRepository.UpdateRequests("HP", currentRequests + requestsUsed, dbContext);
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// Each status goes both to the log file and to the "HP" row's stored status.
        /// </summary>
        private void UpdateStatus(string status, IDbContext dbContext)
        {
            Logger.LogSection(LogSection.WarrantyService, LogLevel.Info, status, LoggingType.File);
            _warrantyApiKeyRepository.UpdateStatus("HP", status, dbContext);
        }

        /// <summary>
        /// An asset missing from the result dictionary is recorded as invalid. An asset whose
        /// latest warranty end date is more than five years before the local current time is also
        /// recorded. For example, an end date six years back marks the serial, while one four years
        /// back does not; a null maximum skips the age check.
        /// </summary>
        private void SaveAsInvalid(IEnumerable<HpWarrantyDeviceData> fetchedAssets, Dictionary<int, List<Warranty>> warrantyInformation, IDbContext dbContext)
        {
            // Check if the fetched warranty contains a warranty for the supplied asset id. Otherwise the Serialnumber is wrong so save assetid as well.
            foreach (var asset in fetchedAssets)
            {
                if (!warrantyInformation.ContainsKey(asset.AssetId))
                {
                    UpdateOrAddInvalidWarranty(asset.Serialnumber, "No warranty information found.", dbContext);
                    continue;
                }

                // Get the last warranty expiry date.
                var lastWarranty = warrantyInformation[asset.AssetId].Max(w => w.WarrantyEndDate);
                // Get the date 5 years ago
                var fiveYearsAgo = DateTime.Now.AddYears(-5);
                // If the last warranty expiry is before than 5 years from now, it's a wrong serial number.
                if (lastWarranty != null && lastWarranty < fiveYearsAgo)
                {
                    UpdateOrAddInvalidWarranty(asset.Serialnumber, "Last warranty date is more than 5 years old.", dbContext);
                }
            }
        }

        /// <summary>
        /// Looks up an invalid-serial record by exact serial number, inserting a new one if none
        /// exists or overwriting the message if one does; both paths save immediately.
        /// </summary>
        private void UpdateOrAddInvalidWarranty(string serialNumber, string message, IDbContext dbContext)
        {
            var invalidSerial = _invalidWarrantySerialRepository.FirstOrDefault(x => x.Serialnumber == serialNumber, dbContext);
            if (invalidSerial is null)
            {
                _invalidWarrantySerialRepository.AddAndSave(new InvalidWarrantySerial() { Serialnumber = serialNumber, Message = message }, dbContext);
                return;
            }

            invalidSerial.Message = message;
            _invalidWarrantySerialRepository.UpdateAndSave(invalidSerial, dbContext);
        }

        /// <summary>
        /// Uses a fresh connection from DB.Instance rather than the job's context. For each asset
        /// id it builds a ScanningAsset, fills it and saves its warranties; an asset with no entry
        /// in the result gets an empty list.
        /// </summary>
        private void SaveWarranties(List<HpWarrantyDeviceData> deviceData, Dictionary<int, List<Warranty>> newWarrantyData)
        {
            using var conn = DB.Instance.NewDbConnection();
            DB.Instance.OpenConn(conn);

            foreach (var assetid in deviceData.Select(x => x.AssetId))
            {
                var currentScanningAsset = new ScanningAsset(string.Empty, _scanConfiguration) { AssetID = assetid.ToString() };

                _warrantyScanning.FillScanningAsset(currentScanningAsset);
                _warrantyScanning.SaveWarranties(currentScanningAsset, newWarrantyData.ContainsKey(assetid) ? newWarrantyData[assetid] : new List<Warranty>(), conn, false);
            }
        }

        /// <summary>
        /// Used as the callback passed to GetWarrantyHp; a null exception logs at Info level,
        /// otherwise at Error.
        /// </summary>
        private static void LogError(string message, Exception exception)
        {
            var logLevel = exception == null ? LogLevel.Info : LogLevel.Error;
            Logger.LogSection(LogSection.WarrantyService, logLevel, exception, message, LoggingType.File);
        }

        /// <summary>
        /// Returns two empty strings when the row is null or lacks a key or secret; otherwise the
        /// key and the secret are each decoded with their own stored hash.
        /// </summary>
        private (string, string) GetDecryptedKeyAndSecret(TsysWarrantyApiKeyCachedRow apiKeyRow)
        {
            if (apiKeyRow == null || string.IsNullOrEmpty(apiKeyRow.Key) || string.IsNullOrEmpty(apiKeyRow.Secret))
                return new("", "");

            var key = _scanConfiguration.CredentialEncryption.DecodePassword(apiKeyRow.Key, apiKeyRow.KeyHash);
            var secret = _scanConfiguration.CredentialEncryption.DecodePassword(apiKeyRow.Secret, apiKeyRow.SecretHash);
            return new (key, secret);
        }
    }
}
