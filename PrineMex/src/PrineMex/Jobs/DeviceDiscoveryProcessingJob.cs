using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Ralvorix.EF.Toolkit;
using PrineMex.Config;
using PrineMex.BL;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;
using PrineMex.IBL;
using PrineMex.IBL.Recognition;
using PrineMex.IBL.DatabaseCache;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.ELinq;
using PrineMex.Utilities.Filters;
using PrineMex.Utilities.Jobs;
using Ralvorix.FeatureToggles;

namespace PrineMex.Jobs
{
    /// <summary>
    /// Job that processes queued Device Discovery results in batches
    /// </summary>
    public class DeviceDiscoveryProcessingJob : JobDefinition
    {
        private readonly IAssetManager _assetManager;
        private readonly IDateTimeService _datetimeService;
        private readonly IDbContextFactory _dbContextFactory;
        private readonly IRecognitionQueueManager _recognitionQueueManager;
        private readonly IScanConfig _scanconfig;

        public DeviceDiscoveryProcessingJob(IScanConfig scanconfig, IAssetManager assetManager, IDateTimeService datetimeService,
            IDbContextFactory dbContextFactory, IRecognitionQueueManager recognitionQueueManager)
            : base(TimeSpan.FromMinutes(1), null, true)
        {
            if (scanconfig == null) throw new ArgumentNullException("scanconfig");
            if (assetManager == null) throw new ArgumentNullException("assetManager");
            if (datetimeService == null) throw new ArgumentNullException("datetimeService");
            if (dbContextFactory == null) throw new ArgumentNullException("dbContextFactory");
            if (recognitionQueueManager == null) throw new ArgumentNullException("recognitionQueueManager");

            _scanconfig = scanconfig;
            _assetManager = assetManager;
            _datetimeService = datetimeService;
            _dbContextFactory = dbContextFactory;
            _recognitionQueueManager = recognitionQueueManager;

            // The job also runs once at startup, not only after the first interval.
            TriggerOnStartup = true;
        }

        // Static queue to hold pending device discovery entries
        private static readonly ConcurrentQueue<ArpTableEntry> _processingQueue = new ConcurrentQueue<ArpTableEntry>();

        // Track processed entries with timestamps
        // Key: "MAC:IP", Value: Timestamp when processed (Ticks)
        private static readonly ConcurrentDictionary<string, long> _processedEntries = new ConcurrentDictionary<string, long>(System.StringComparer.InvariantCultureIgnoreCase);

        // Queue size limit to prevent memory issues
        private const int MaximumQueueSize = 500000;

        // Processed entries cache size limit
        private const int MaximumCacheSize = 200000;

        /// <summary>
        /// Entries whose ArpType is in this set are dropped. Entries with a null ArpType pass.
        /// </summary>
        private static readonly HashSet<int> StaleOrInvalidArpTypes = new HashSet<int> { 1, 2 };
        private static readonly TimeSpan DnsLookupTimeout = TimeSpan.FromSeconds(5);
        private static readonly TimeSpan BulkReverseDnsLookupTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Add device discovery entries to the processing queue (async processing)
        /// Device discovery entries are passive detections of new devices on the network
        /// Performs blacklist filtering before enqueueing to avoid processing blacklisted devices
        /// </summary>
        public static void QueueEntries(List<ArpTableEntry> entries)
        {
            // A null or empty list is ignored without logging.
            if (entries == null || entries.Count == 0)
                return;

            // Don't queue if we're at max capacity
            if (_processingQueue.Count >= MaximumQueueSize)
            {
                Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Warning,
                    string.Format("Device discovery queue at capacity ({0}), dropping {1} entries", MaximumQueueSize, entries.Count), LoggingType.Passive_Discovery);
                return;
            }

            var queuedCount = 0;
            
            // Validate, drop stale ARP types, deduplicate and apply MAC blacklist filtering before queuing
            foreach (var entry in FilterBlacklistedEntries(DeduplicateEntries(ExcludeStaleArpTypes(FilterInvalidEntries(entries)))))
            {
                if (_processingQueue.Count < MaximumQueueSize)
                {
                    _processingQueue.Enqueue(entry);
                    queuedCount++;
                }
                else
                {
                    Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Warning,
                        string.Format("Device discovery queue reached max size ({0}), dropping remaining entries", MaximumQueueSize), LoggingType.Passive_Discovery);
                    break;
                }
            }
            
            Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Debug,
                string.Format("Queued {0} device discovery entries for processing. Device discovery queue now contains {1} entries", 
                queuedCount, _processingQueue.Count), LoggingType.Passive_Discovery);
        }

        /// <summary>
        /// Skip job execution related to device discovery if the feature is disabled or the service agent is working with an appliance migrated to Network Discovery.
        /// </summary>
        private bool ShouldExecuteJob()
        {
            // Skip if device discovery is disabled
            if (!FeatureTogglesProvider.IsConnectedDeviceDiscoveryEnabled)
                return false;

            // If the service agent is configured to upload to an appliance previously migrated to Network Discovery,
            // this job must not execute - let the cloud handle the discovery.
            if (FeatureTogglesProvider.IsMigrateToCloudEnabled && _scanconfig.TsysConfig.Config.MigrateToNetworkDiscovery != null)
            {
                Logger.LogSection(LogSection.Job_DeviceDiscoveryProcessing, LogLevel.Debug,
                    string.Format("Skipping {0} scanning due to migrating to Network Discovery.", "devicediscovery"), LoggingType.Passive_Discovery);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Execute the job - processes batches of device discovery entries from the queue
        /// </summary>
        public override void Execute(JobExecutionResultEventArgs e)
        {
            // Clean up expired cache entries before processing
            CleanupExpiredEntries();

            // Skip if the job shouldn't execute
            if (!ShouldExecuteJob())
            {
                Logger.LogSection(LogSection.Job_DeviceDiscoveryProcessing, LogLevel.Trace,
                    "Skipping Device discovery job execution based on configuration/feature toggles", LoggingType.Passive_Discovery);
                return;
            }

            // Set culture for this thread to prevent DateTime parsing issues
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            if (_processingQueue.IsEmpty)
            {
                Logger.LogSection(LogSection.Job_DeviceDiscoveryProcessing, LogLevel.Trace, "Device discovery job: queue is empty, nothing to process", LoggingType.Passive_Discovery);
                return;
            }

            Logger.LogSection(LogSection.Job_DeviceDiscoveryProcessing, LogLevel.Debug,
                string.Format("Device discovery job starting with {0} entries in queue", _processingQueue.Count), LoggingType.Passive_Discovery);

            // One connection serves every batch and is closed in finally, even if a batch throws.
            using (IDbConnection connection = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(connection);
                try
                {
                    ProcessEntriesBulk(connection);
                }
                finally
                {
                    DB.Instance.CloseConn(connection);
                }
            }
        }

        /// <summary>
        /// Skip obviously invalid entries (missing IP or MAC).
        /// </summary>
        private static IEnumerable<ArpTableEntry> FilterInvalidEntries(IEnumerable<ArpTableEntry> entries)
        {
            foreach (var entry in entries)
            {
                if (string.IsNullOrWhiteSpace(entry.IpAddress) || string.IsNullOrWhiteSpace(entry.MacAddress)) continue;

                yield return entry;
            }
        }

        /// <summary>
        /// Filter out entries with blacklisted MAC addresses
        /// Uses the centralized ScanConfiguration.MacAddressBlackListFilter
        /// </summary>
        private static IEnumerable<ArpTableEntry> FilterBlacklistedEntries(IEnumerable<ArpTableEntry> entries)
        {
            // The filter is read once per call. A null filter means no blacklisting is applied.
            var filter = CacheRegistry.ScanConfiguration?.MacAddressBlackListFilter;
            if (filter == null)
            {
                foreach (var entry in entries)
                    yield return entry;
                yield break;
            }

            foreach (var entry in entries)
            {
                if (filter.IsMatch(entry.MacAddress))
                {
                    Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Trace,
                        "Filtering blacklisted MAC from device discovery entry: " + entry.MacAddress, LoggingType.Passive_Discovery);
                    continue;
                }
                yield return entry;
            }
        }

        /// <summary>
        /// Drop stale or invalid ARP entries before they reach the queue.
        /// </summary>
        internal static IEnumerable<ArpTableEntry> ExcludeStaleArpTypes(IEnumerable<ArpTableEntry> entries)
        {
            foreach (var entry in entries)
            {
                if (entry.ArpType.HasValue && StaleOrInvalidArpTypes.Contains(entry.ArpType.Value))
                {
                    Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Trace,
                        string.Format("Filtering stale/invalid ARP entry (type={0}): MAC={1}, IP={2}", entry.ArpType, entry.MacAddress, entry.IpAddress),
                        LoggingType.Passive_Discovery);
                    continue;
                }

                yield return entry;
            }
        }

        /// <summary>
        /// Suppress discovery entries that were already seen recently.
        /// </summary>
        private static IEnumerable<ArpTableEntry> DeduplicateEntries(IEnumerable<ArpTableEntry> entries)
        {
            foreach (var entry in entries)
            {
                var entryKey = GetEntryKey(entry);

                // Guard against unbounded growth: if the dedup cache is already at capacity,
                // emit the entry without recording it.
                if (_processedEntries.Count >= MaximumCacheSize)
                {
                    yield return entry;
                    continue;
                }

                // The key is recorded when the entry is queued, not when it is saved. The same
                // MAC:IP pair, compared without regard to case, is not queued again until
                // CleanupExpiredEntries removes it after 12 hours.
                if (!_processedEntries.TryAdd(entryKey, DateTime.UtcNow.Ticks))
                {
                    Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Trace,
                        "Skipping duplicate device discovery entry: " + entryKey, LoggingType.Passive_Discovery);
                    continue;
                }

                yield return entry;
            }
        }

        /// <summary>
        /// Dequeue all entries from the processing queue.
        /// </summary>
        private static IEnumerable<ArpTableEntry> DequeueEntriesFromProcessingQueue()
        {
            // The queue is drained until it is empty, one entry at a time, as the caller
            // enumerates.
            while (_processingQueue.TryDequeue(out var entry))
            {
                yield return entry;
            }
        }

        /// <summary>
        /// Process entries using bulk operations to avoid N+1 query problem
        /// </summary>
        private void ProcessEntriesBulk(IDbConnection connection)
        {
            const int BatchSize = 1000;

            // Process in batches using ELinq Slice
            foreach (var slice in DequeueEntriesFromProcessingQueue().Slice(BatchSize))
            {
                // Each batch gets its own context on the shared connection, so a failed batch does
                // not carry tracked state into the next one.
                using (IDbContext context = _dbContextFactory.Create(connection))
                {
                    var entries = slice as IList<ArpTableEntry> ?? slice.ToList();

                    // Batch fetch existing assets by MAC addresses
                    var macAddresses = entries.Select(entry => entry.MacAddress).Distinct().ToList();
                    var existingAssetsDict = _assetManager.GetAssetsByMacAddresses(macAddresses, context);

                    // Separate entries into new vs existing assets
                    var entriesToInsert = new List<ArpTableEntry>();
                    var entriesToUpdate = new List<(ArpTableEntry Entry, Asset Asset)>();

                    // Entries with a known MAC and an unchanged IP end up in neither list.
                    CategorizeEntries(entries, existingAssetsDict, entriesToInsert, entriesToUpdate);

                    // Bulk update existing assets (no reverse DNS)
                    BulkUpdateExistingAssets(context, entriesToUpdate);

                    // Bulk insert new assets (with reverse DNS lookup in parallel)
                    BulkInsertNewAssets(context, entriesToInsert);
                    
                    Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Debug,
                        string.Format("Bulk processing complete: {0} updates, {1} new assets", 
                        entriesToUpdate.Count, entriesToInsert.Count), LoggingType.Passive_Discovery);
                }
            }
        }

        private void BulkInsertNewAssets(IDbContext context, List<ArpTableEntry> entriesToInsert)
        {
            // An empty list returns before DNS lookups and logging.
            if (entriesToInsert.Count == 0) return;

            Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Debug,
                string.Format("Creating {0} new assets in bulk", entriesToInsert.Count), LoggingType.Passive_Discovery);

            // Only the exact value "1" enables lookups. A missing setting disables them. The
            // lookups run before BuildAssetsForBulkInsert so the resolved HostName is available
            // when the assets are built.
            if (ConfigurationManager.AppSettings["doDnsLookupDuringDeviceDiscovery"] == "1")
                BulkDnsLookupReverse(entriesToInsert);

            // Build assets
            var assetsToInsert = _assetManager.BuildAssetsForBulkInsert(entriesToInsert, context, ScannedBy.PassiveProbe);

            if (assetsToInsert.Count == 0)
            {
                Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Warning,
                    "No assets to insert after preparation", LoggingType.Passive_Discovery);
                return;
            }

            // Bulk insert the assets
            try
            {
                _assetManager.BulkInsertAssets(assetsToInsert, context);

                // Mark all entries as processed (for cache tracking)
                foreach (var entry in entriesToInsert)
                {
                    // Keys added during deduplication keep their original timestamp. Only entries
                    // that passed while the cache was full are recorded here.
                    _processedEntries.TryAdd(GetEntryKey(entry), DateTime.UtcNow.Ticks);
                }

                Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Debug,
                    string.Format("Bulk asset creation complete: {0} assets created", assetsToInsert.Count), LoggingType.Passive_Discovery);
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Error, ex,
                    string.Format("Error performing bulk asset insert for {0} assets", assetsToInsert.Count), LoggingType.Passive_Discovery);
                // Recognition needs the Ids assigned by the insert, so it is skipped when the
                // insert fails.
                return; // Don't attempt recognition queueing when the insert itself failed
            }

            // Queue newly created assets for recognition.
            try
            {
                // A failure here is only logged. The assets stay inserted and are not enqueued
                // again by this job.
                _recognitionQueueManager.TryEnqueueAssets(
                    assetsToInsert.Select(asset => asset.Id),
                    RecognitionQueuePriority.New,
                    context);
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Error, ex,
                    string.Format("Failed to enqueue {0} newly created assets for recognition", assetsToInsert.Count),
                    LoggingType.Passive_Discovery);
            }
        }

        private void BulkUpdateExistingAssets(IDbContext context, List<(ArpTableEntry Entry, Asset Asset)> entriesToUpdate)
        {
            if (entriesToUpdate.Count == 0) return;

            var assetsToUpdate = new List<Asset>();
            var assetCustomsToUpdate = new List<AssetCustom>();
            int updatedCount = 0, errorCount = 0;
            var processedKeys = new List<string>();

            var updateTime = _datetimeService.GetDatabaseDateTime();

            foreach (var (entry, asset) in entriesToUpdate)
            {
                try
                {
                    // Update IP address
                    asset.IPAddress = entry.IpAddress;
                    asset.LastChanged = updateTime;

                    // Check if vendor info needs updating
                    if (_assetManager.ApplyMacVendorToAsset(asset, entry.MacAddress))
                    {
                        // The first AssetCustom is the one collected for saving when
                        // ApplyMacVendorToAsset reports a change.
                        assetCustomsToUpdate.Add(asset.AssetCustom[0]);
                    }

                    assetsToUpdate.Add(asset);

                    // Entry is processed once the update is saved (no reverse DNS needed for updates)
                    processedKeys.Add(GetEntryKey(entry));

                    updatedCount++;
                }
                catch (Exception ex)
                {
                    errorCount++;
                    Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Error, ex,
                        "Error preparing asset update: MAC=" + entry.MacAddress + ", IP=" + entry.IpAddress, LoggingType.Passive_Discovery);
                }
            }

            // Perform bulk update
            if (assetsToUpdate.Count > 0)
            {
                try
                {
                    // Assets are saved before their custom rows. If the second call throws, the
                    // asset changes are already saved.
                    _assetManager.UpdateAndSaveBulk(assetsToUpdate, context);
                    _assetManager.UpdateAssetCustomsBulk(assetCustomsToUpdate, context);

                    // Mark all entries as processed (for cache tracking)
                    foreach (var key in processedKeys)
                    {
                        // The keys are recorded only after both saves succeed. If either save
                        // throws, the catch below skips this loop.
                        _processedEntries.TryAdd(key, DateTime.UtcNow.Ticks);
                    }

                    Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Debug,
                        string.Format("Bulk asset updates complete: {0} updated, {1} errors", updatedCount, errorCount), LoggingType.Passive_Discovery);
                }
                catch (Exception ex)
                {
                    Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Error, ex,
                        "Error performing bulk asset updates", LoggingType.Passive_Discovery);
                }
            }
        }

        /// <summary>
        /// Categorize discovery entries into "new" and "update" groups.
        ///   - New: no asset with this MAC + batch scenario deduplication
        ///   - Update: asset exists + IP changed
        ///   - Skip: unchanged (just marked as processed)
        /// </summary>
        internal static void CategorizeEntries(
            IList<ArpTableEntry> entries,
            Dictionary<string, Asset> existingAssetsDict,
            List<ArpTableEntry> entriesToInsert,
            List<(ArpTableEntry Entry, Asset Asset)> entriesToUpdate)
        {
            // Track MACs being inserted in this batch to avoid duplicates (batch scenario fix)
            var macsInBatch = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (var entry in entries)
            {
                try
                {
                    // Check whether an asset with this MAC already exists
                    if (existingAssetsDict.TryGetValue(entry.MacAddress, out var existingAsset))
                    {
                        // Matching IPs, compared without regard to case, cause no database write.
                        if (!string.Equals(existingAsset.IPAddress, entry.IpAddress, StringComparison.OrdinalIgnoreCase))
                        {
                            // IP changed - needs update
                            entriesToUpdate.Add((entry, existingAsset));
                        }
                        else
                        {
                            // Unchanged - mark as processed
                            _processedEntries.TryAdd(GetEntryKey(entry), DateTime.UtcNow.Ticks);
                        }
                    }
                    else
                    {
                        // New MAC - skip if we already queued one with the same MAC in this batch
                        if (!macsInBatch.Add(entry.MacAddress)) continue;

                        entriesToInsert.Add(entry);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Error, ex,
                        "Error categorizing device discovery entry: MAC=" + entry.MacAddress + ", IP=" + entry.IpAddress, LoggingType.Passive_Discovery);
                }
            }
        }

        /// <summary>
        /// Performs a reverse DNS lookup on each entry's IP address in parallel
        /// and enriches the entry's <see cref="ArpTableEntry.HostName"/> with the result.
        /// </summary>
        private static void BulkDnsLookupReverse(List<ArpTableEntry> entries)
        {
            using (var cancellationTokenSource = new CancellationTokenSource(BulkReverseDnsLookupTimeout))
            {
                var tasks = entries
                    .Select(entry => BulkDnsLookupReverseAsync(entry, cancellationTokenSource.Token))
                    .ToArray();

                try
                {
                    // Each lookup is capped at 5 seconds, and the whole set shares a 30 second
                    // token. WaitAll returns false on timeout without throwing. Entries that are
                    // not resolved keep their existing HostName.
                    Task.WaitAll(tasks, BulkReverseDnsLookupTimeout);
                }
                catch (AggregateException)
                {
                }
            }
        }

        private static async Task BulkDnsLookupReverseAsync(ArpTableEntry entry, CancellationToken cancellationToken)
        {
            try
            {
                Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Debug,
                    "Trying DNS lookup for IP address: " + entry.IpAddress,
                    LoggingType.Passive_Discovery);

                using (var timeoutTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
                {
                    timeoutTokenSource.CancelAfter(DnsLookupTimeout);
                    // Cancellation from either the per-lookup timeout or the bulk timeout surfaces
                    // as OperationCanceledException below.
                    var hostEntry = await Dns.GetHostEntryAsync(entry.IpAddress, timeoutTokenSource.Token);

                    // A blank result leaves any existing HostName in place.
                    if (!string.IsNullOrWhiteSpace(hostEntry.HostName))
                    {
                        entry.HostName = hostEntry.HostName;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Debug,
                    "DNS lookup timed out for IP address: " + entry.IpAddress,
                    LoggingType.Passive_Discovery);
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Debug, ex,
                    "DNS lookup failed for IP address: " + entry.IpAddress,
                    LoggingType.Passive_Discovery);
            }
        }

        /// <summary>
        /// Build a cache key from an ARP table entry
        /// </summary>
        private static string GetEntryKey(ArpTableEntry entry)
        {
            return entry.MacAddress + ":" + entry.IpAddress;
        }

        /// <summary>
        /// Clean up expired entries from the cache (older than 12 hours).
        /// </summary>
        private static void CleanupExpiredEntries()
        {
            try
            {
                // Remove entries older than 12 hours (calculated in UTC to avoid timezone issues)
                var cutoffTicks = DateTime.UtcNow.AddHours(-12).Ticks;
                var expiredKeys = _processedEntries
                    .Where(e => e.Value < cutoffTicks)
                    .Select(e => e.Key)
                    .ToList();

                if (expiredKeys.Count > 0)
                {
                    foreach (var key in expiredKeys)
                    {
                        _processedEntries.TryRemove(key, out _);
                    }

                    Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Debug,
                        string.Format("Cleaned up {0} expired processed entries from cache", expiredKeys.Count),
                        LoggingType.Passive_Discovery);
                }
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.Device_DataAccessor, LogLevel.Warning, ex,
                    "Error cleaning up expired processed entries", LoggingType.Passive_Discovery);
            }
        }
    }
}
