/*
 * Collects ARP table entries from any caller into a process-wide static queue, and on each job run
 * drains that queue in batches and turns the entries into asset records. Each batch is first
 * stripped of entries already handled within the last 12 hours and of blacklisted MACs. The
 * remaining entries are then checked against existing assets by MAC and by IP. An entry whose MAC
 * already belongs to an asset is only marked as handled. An entry whose IP matches an asset with
 * no MAC gives that asset its MAC, and every other entry becomes a new asset, optionally named by
 * reverse DNS. The queue and the handled-entry cache are static, so every job instance and every
 * producer thread share them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Ralvorix.EF.Toolkit;
using PrineMex.Domain;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;
using PrineMex.DL.Infrastructure;
using PrineMex.IBL;
using PrineMex.Logging;
using PrineMex.Utilities.Jobs;

using PrineMex.BL;
using Ralvorix.FeatureToggles;
using Domain = PrineMex.Domain;

namespace PrineMex.Jobs
{
	public class ArpTableProcessingJob : JobDefinition
	{
		private readonly IAssetManager assetManager;
		private readonly IDbContextFactory dbContextFactory;
		private readonly IScanConfig scanconfig;

		/// <summary>
		/// Number of entries taken off the queue per pass; each pass opens its own database context
		/// on the shared connection.
		/// </summary>
		private const int MaxBatchSize = 250;
		/// <summary>
		/// Soft cap on the queue, compared with the queue's count at the moment QueueArpEntries
		/// runs.
		/// </summary>
		private const int MaxQueueSize = 100000;

		/// <summary>
		/// Filled by QueueArpEntries and emptied in FIFO order by DequeueBatch during Execute.
		/// </summary>
		private static readonly ConcurrentQueue<ArpTableEntry> entryQueue =
			new ConcurrentQueue<ArpTableEntry>();

		/// <summary>
		/// Keys come from GetEntryKey ("MAC:IP", compared ignoring case), and each value is the
		/// local time the entry was marked handled. PrepareEntries skips entries found here, and
		/// CleanupExpiredProcessedEntries removes keys older than 12 hours.
		/// </summary>
		private static readonly ConcurrentDictionary<string, DateTime> processedEntries =
			new ConcurrentDictionary<string, DateTime>(StringComparer.InvariantCultureIgnoreCase);

		/// <summary>
		/// Per-address limit, raced against the DNS call in LookupHostNameAsync.
		/// </summary>
		private static readonly TimeSpan DnsLookupTimeout = TimeSpan.FromSeconds(5);
		/// <summary>
		/// Total time LookupHostNamesBatched waits for all lookups in one insert batch.
		/// </summary>
		private static readonly TimeSpan DnsLookupBatchTimeout = TimeSpan.FromSeconds(30);

		public ArpTableProcessingJob(IScanConfig scanconfig, IAssetManager assetManager, IDbContextFactory dbContextFactory)
			: base(TimeSpan.FromMinutes(1), null, true)
		{
			this.scanconfig = scanconfig ?? throw new ArgumentNullException(nameof(scanconfig));
			this.assetManager = assetManager ?? throw new ArgumentNullException(nameof(assetManager));
			this.dbContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
			// Set after the base constructor, so it overrides whatever the base set for this flag.
			TriggerOnStartup = true;
		}

		/// <summary>
		/// Callable from any thread, since it only touches the concurrent queue. Null or empty
		/// input returns without logging.
		/// </summary>
		public static void QueueArpEntries(List<ArpTableEntry> entries)
		{
			if (entries == null || entries.Count == 0)
			{
				return;
			}

			if (entryQueue.Count >= MaxQueueSize)
			{
				Logger.LogSection(LogSection.LEC, LogLevel.Warn,
					$"ARP queue at capacity ({MaxQueueSize}), dropping {entries.Count} entries", LoggingType.ApplicationLog);
				return;
			}

			int originalCount = entries.Count;
			int available = MaxQueueSize - entryQueue.Count;
			// Trims the list to the remaining room. Example: with 99,900 queued and 250 offered,
			// available is 100, so 100 are kept and 150 are reported dropped. When the count
			// equals the room exactly, the message reports 0 dropped.
			if (originalCount >= available)
			{
				entries = entries.Take(available).ToList();
				Logger.LogSection(LogSection.LEC, LogLevel.Warn,
					$"ARP queue at capacity ({MaxQueueSize}), dropping {originalCount - entries.Count} entries", LoggingType.ApplicationLog);
			}

			Logger.LogSection(LogSection.LEC, LogLevel.Debug,
				$"Queueing {entries.Count} ARP table entries for processing", LoggingType.ApplicationLog);

			// Entries with a blank IP or MAC are dropped silently here, after the capacity trim,
			// so the "Queueing" count can be higher than what is actually enqueued. Later matching
			// and cache keys depend on both fields being present.
			foreach (var entry in entries.Where(e => !string.IsNullOrWhiteSpace(e.IpAddress) && !string.IsNullOrWhiteSpace(e.MacAddress)))
			{
				entryQueue.Enqueue(entry);
			}

			Logger.LogSection(LogSection.LEC, LogLevel.Info,
				$"ARP queue now contains {entryQueue.Count} entries", LoggingType.ApplicationLog);
		}

		/// <summary>
		/// Returns false when device discovery is off, or when the cloud-migration toggle is on and
		/// MigrateToNetworkDiscovery has any value.
		/// </summary>
		private bool ShouldExecute()
		{
			if (!FeatureTogglesProvider.IsConnectedDeviceDiscoveryEnabled)
			{
				return false;
			}

			if (FeatureTogglesProvider.IsMigrateToCloudEnabled)
			{
				if (scanconfig.TsysConfig.Config.MigrateToNetworkDiscovery.HasValue)
				{
					Logger.LogSection(LogSection.Agent, LogLevel.Debug, string.Format("Skipping {0} scanning due to migrating to Network Discovery.", "arptableprocessing"), LoggingType.ApplicationLog);
					return false;
				}
			}

			return true;
		}

		public override void Execute(JobExecutionResultEventArgs e)
		{
			if (!ShouldExecute())
			{
				Logger.LogSection(LogSection.Agent, LogLevel.Info,
					"Skipping ARP table processing job execution based on configuration/feature toggles", LoggingType.ApplicationLog);
				return;
			}

			// Runs the rest of this thread's work under invariant culture, so string formatting
			// does not depend on the machine's locale.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

			if (entryQueue.IsEmpty)
			{
				Logger.LogSection(LogSection.Agent, LogLevel.Info,
					"ARP table processing job: queue is empty, nothing to process", LoggingType.ApplicationLog);
				return;
			}

			Logger.LogSection(LogSection.Agent, LogLevel.Debug,
				$"ARP table processing job starting with {entryQueue.Count} entries in queue", LoggingType.ApplicationLog);

			// Runs before processing so that entries cached more than 12 hours ago can be handled
			// again in this run.
			CleanupExpiredProcessedEntries();

			// One connection serves the whole drain, and the finally block closes it even when
			// processing throws.
			using (var conn = DB.Instance.NewDbConnection())
			{
				DB.Instance.OpenConn(conn);
				try
				{
					ProcessQueuedEntries(conn);
				}
				finally
				{
					DB.Instance.CloseConn(conn);
				}
			}
		}

		private void ProcessQueuedEntries(IDbConnection conn)
		{
			// Keeps looping until the queue is empty, so entries queued while earlier batches are
			// being processed are picked up in the same run.
			while (!entryQueue.IsEmpty)
			{
				var entries = DequeueBatch(MaxBatchSize);
				// Guards against the queue being emptied by another consumer between the IsEmpty
				// check and the dequeue.
				if (entries.Count == 0)
				{
					break;
				}

				Logger.LogSection(LogSection.Agent, LogLevel.Info,
					$"Processing {entries.Count} ARP entries in bulk", LoggingType.ApplicationLog);

				// The cache filter runs first, so blacklisted entries are logged only if they have
				// not already been handled.
				var preFilteredEntries = PrepareEntries(entries);
				preFilteredEntries = FilterBlacklistedEntries(preFilteredEntries);

				if (preFilteredEntries.Count == 0)
				{
					continue;
				}

				using (var dbContext = dbContextFactory.Create(conn))
				{
					var macAddresses = preFilteredEntries.Select(e => e.MacAddress).Distinct().ToList();
					var existingAssetsByMac = assetManager.GetAssetsByMacAddresses(macAddresses, dbContext);

					// Only assets lacking a MAC are returned, so an IP whose assets all have a MAC
					// falls through to insertion in CategorizeEntries.
					var existingAssetsByIp = GetAssetsByIpAddressesWithEmptyMac(preFilteredEntries, dbContext);

					var entriesToInsert = new List<ArpTableEntry>();
					var entriesForMacUpdate = new List<(ArpTableEntry entry, Domain.Asset asset)>();

					CategorizeEntries(preFilteredEntries, existingAssetsByMac, existingAssetsByIp, entriesToInsert, entriesForMacUpdate);

					// Updates run before inserts. A failure in one does not stop the other,
					// because each method catches and logs its own errors.
					ProcessEntriesForMacUpdates(dbContext, entriesForMacUpdate);
					ProcessEntriesForInsert(dbContext, entriesToInsert);

					Logger.LogSection(LogSection.Agent, LogLevel.Debug,
						$"Bulk processing complete: {entriesForMacUpdate.Count} updates, {entriesToInsert.Count} new assets", LoggingType.ApplicationLog);
				}
			}
		}

		private Dictionary<string, List<Domain.Asset>> GetAssetsByIpAddressesWithEmptyMac(List<ArpTableEntry> entries, IDbContext dbContext)
		{
			var ipAddresses = entries.Select(e => e.IpAddress).Distinct().ToList();

			var allAssetsByIp = assetManager.GetAssetsByIpAddresses(ipAddresses, dbContext);

			// Keys are the IP strings returned by the asset manager, compared ignoring case. IPs
			// that are left with no MAC-less assets are omitted entirely.
			var result = new Dictionary<string, List<Domain.Asset>>(StringComparer.InvariantCultureIgnoreCase);
			foreach (var pair in allAssetsByIp)
			{
				var assets = pair.Value.Where(x => string.IsNullOrWhiteSpace(x.Mac)).ToList();
				if (assets.Count > 0)
				{
					result[pair.Key] = assets;
				}
			}

			return result;
		}

		private void ProcessEntriesForInsert(IDbContext dbContext, List<ArpTableEntry> entriesToInsert)
		{
			if (entriesToInsert.Count == 0)
			{
				return;
			}

			Logger.LogSection(LogSection.Agent, LogLevel.Debug,
				$"Creating {entriesToInsert.Count} new assets in bulk", LoggingType.ApplicationLog);

			// DNS lookups run only when the app setting is exactly "1"; a missing key or any other
			// value skips them.
			if (ConfigurationManager.AppSettings["doDnsLookupDuringArpChecks"] == "1")
			{
				LookupHostNamesBatched(entriesToInsert);
			}

			var assetsToInsert = assetManager.BuildAssetsForBulkInsert(entriesToInsert, dbContext, ScannedBy.TYPE_ARPTABLE);

			if (assetsToInsert.Count == 0)
			{
				Logger.LogSection(LogSection.Agent, LogLevel.Warn, "No assets to insert after preparation", LoggingType.ApplicationLog);
				return;
			}

			try
			{
				assetManager.BulkInsertAssets(assetsToInsert, dbContext);

				// Entries are marked handled only after the bulk insert succeeds. On failure they
				// are logged but not cached, and because they have already left the queue they
				// return only if queued again.
				foreach (var entry in entriesToInsert)
				{
					var cacheKey = GetEntryKey(entry);
					// TryAdd keeps the original timestamp when the key is already present.
					processedEntries.TryAdd(cacheKey, DateTime.Now);
				}

				Logger.LogSection(LogSection.Agent, LogLevel.Debug,
					$"Bulk asset creation complete: {assetsToInsert.Count} assets created", LoggingType.ApplicationLog);
			}
			catch (Exception ex)
			{
				Logger.LogSection(LogSection.Agent, LogLevel.Error, ex,
					$"Error performing bulk asset insert for {assetsToInsert.Count} assets", LoggingType.ApplicationLog);
			}
		}

		/// <summary>
		/// Changes the Mac and LastChanged values directly on the asset objects and builds a
		/// matching AssetMacAddress row for each. Both objects are then saved in bulk, and cache
		/// keys are added only if both bulk calls succeed.
		/// </summary>
		private void ProcessEntriesForMacUpdates(IDbContext dbContext, List<(ArpTableEntry entry, Domain.Asset asset)> entriesForMacUpdate)
		{
			if (entriesForMacUpdate.Count == 0)
			{
				return;
			}

			var assetsToUpdate = new List<Domain.Asset>();
			var updatedCount = 0;
			var errorCount = 0;
			var macAddresses = new List<Domain.AssetMacAddress>();
			var processedKeys = new List<string>();

			// A failure while preparing one pair is counted and logged without stopping the
			// others.
			foreach (var tuple in entriesForMacUpdate)
			{
				try
				{
					var cacheKey = GetEntryKey(tuple.entry);

					tuple.asset.Mac = tuple.entry.MacAddress;
					tuple.asset.LastChanged = DateTime.Now;
					var macAddress = new Domain.AssetMacAddress
					{
						AssetID = tuple.asset.Id,
						Mac = tuple.entry.MacAddress,
						LastChanged = DateTime.Now,
						FoundByLastScanTypeBitmask = ScannedBy.TYPE_ARPTABLE
					};
					macAddresses.Add(macAddress);
					assetsToUpdate.Add(tuple.asset);

					processedKeys.Add(cacheKey);

					updatedCount++;
				}
				catch (Exception ex)
				{
					errorCount++;
					Logger.LogSection(LogSection.Agent, LogLevel.Error, ex,
						$"Error preparing asset update: MAC={tuple.entry.MacAddress}, IP={tuple.entry.IpAddress}",
						LoggingType.ApplicationLog);
				}
			}

			if (assetsToUpdate.Count > 0)
			{
				try
				{
					// The asset update runs before the MAC rows are inserted. If either call
					// throws, no cache keys are added for the batch.
					assetManager.UpdateAndSaveBulk(assetsToUpdate, dbContext);
					assetManager.InsertAssetMacAddressesBulk(macAddresses, dbContext);
					foreach (var cacheKey in processedKeys)
					{
						processedEntries.TryAdd(cacheKey, DateTime.Now);
					}
					Logger.LogSection(LogSection.Agent, LogLevel.Debug,
						$"Bulk asset updates complete: {updatedCount} updated, {errorCount} errors", LoggingType.ApplicationLog);
				}
				catch (Exception ex)
				{
					Logger.LogSection(LogSection.Agent, LogLevel.Error, ex,
						"Error performing bulk asset updates", LoggingType.ApplicationLog);
				}
			}
		}

		private static void CategorizeEntries(
			List<ArpTableEntry> entries,
			Dictionary<string, Domain.Asset> existingAssetsByMac,
			Dictionary<string, List<Domain.Asset>> assetsByIpWithEmptyMac,
			List<ArpTableEntry> entriesToInsert,
			List<(ArpTableEntry entry, Domain.Asset asset)> entriesForMacUpdate)
		{
			var matchedAssetIds = new HashSet<int>();
			var processedMacAddresses = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

			foreach (var entry in entries)
			{
				try
				{
					var cacheKey = GetEntryKey(entry);

					if (existingAssetsByMac.ContainsKey(entry.MacAddress))
					{
						// A MAC already on an asset needs no change, so the entry is cached
						// immediately, unlike IP matches, which wait for a successful update.
						processedEntries.TryAdd(cacheKey, DateTime.Now);
					}
					else if (assetsByIpWithEmptyMac.TryGetValue(entry.IpAddress, out var emptyMacAssets))
					{
						foreach (var asset in emptyMacAssets)
						{
							// HashSet.Add returns false for an asset already claimed earlier in
							// this batch, so each asset gets at most one MAC.
							if (matchedAssetIds.Add(asset.Id))
							{
								entriesForMacUpdate.Add((entry, asset));
							}
						}
					}
					else
					{
						// Of several unmatched entries sharing a MAC (ignoring case), only the
						// first is inserted. Later ones are skipped and not cached.
						if (!processedMacAddresses.Add(entry.MacAddress))
						{
							continue;
						}
						entriesToInsert.Add(entry);
					}
				}
				catch (Exception ex)
				{
					Logger.LogSection(LogSection.Agent, LogLevel.Error, ex,
						$"Error categorizing ARP entry: MAC={entry.MacAddress}, IP={entry.IpAddress}", LoggingType.ApplicationLog);
				}
			}
		}

		/// <summary>
		/// Stops at batchSize or when the queue runs dry, so it may return fewer entries or none.
		/// </summary>
		private static List<ArpTableEntry> DequeueBatch(int batchSize)
		{
			var batch = new List<ArpTableEntry>();

			while (batch.Count < batchSize && entryQueue.TryDequeue(out var entry))
			{
				batch.Add(entry);
			}

			return batch;
		}

		private List<ArpTableEntry> FilterBlacklistedEntries(List<ArpTableEntry> entries)
		{
			var macAddressBlacklist = scanconfig.MacAddressBlackListFilter;
			var result = new List<ArpTableEntry>();

			foreach (var entry in entries)
			{
				// Matching is delegated to the configured MAC blacklist filter; matching entries
				// are logged and left out of the result.
				if (macAddressBlacklist.IsMatch(entry.MacAddress))
				{
					Logger.LogSection(LogSection.Agent, LogLevel.Info,
						$"Filtering blacklisted MAC from ARP entry: {entry.MacAddress}", LoggingType.ApplicationLog);
					continue;
				}

				result.Add(entry);
			}

			return result;
		}

		/// <summary>
		/// Checks only the shared cache. Duplicates within the same batch are not removed here,
		/// because the cache is updated only after categorization and saving.
		/// </summary>
		private static List<ArpTableEntry> PrepareEntries(List<ArpTableEntry> entries)
		{
			var preparedEntries = new List<ArpTableEntry>();

			foreach (var entry in entries)
			{
				var cacheKey = GetEntryKey(entry);

				if (processedEntries.ContainsKey(cacheKey))
				{
					Logger.LogSection(LogSection.Agent, LogLevel.Info,
						$"Skipping duplicate ARP entry: {cacheKey}", LoggingType.ApplicationLog);
					continue;
				}

				preparedEntries.Add(entry);
			}

			return preparedEntries;
		}

		private static void LookupHostNamesBatched(List<ArpTableEntry> entries)
		{
			// Starts every lookup at once. WaitAll with a timeout returns false rather than
			// throwing when 30 seconds pass, so entries whose lookup has not finished keep their
			// current HostName when assets are built.
			var tasks = entries.Select(e => LookupHostNameAsync(e)).ToArray();
			try
			{
				Task.WaitAll(tasks, DnsLookupBatchTimeout);
			}
			catch (AggregateException)
			{
			}
		}

		private static async Task LookupHostNameAsync(ArpTableEntry entry)
		{
			try
			{
				Logger.LogSection(LogSection.Agent, LogLevel.Debug,
					$"Trying DNS lookup for IP address: {entry.IpAddress}", LoggingType.ApplicationLog);

				var task = Dns.GetHostEntryAsync(entry.IpAddress);
				// Races the lookup against a 5-second delay. On timeout the DNS task is not
				// cancelled; it is simply no longer awaited.
				var completedTask = await Task.WhenAny(task, Task.Delay(DnsLookupTimeout)).ConfigureAwait(false);

				if (completedTask == task)
				{
					var hostEntry = await task.ConfigureAwait(false);
					// An existing HostName is overwritten only by a non-blank result.
					if (!string.IsNullOrWhiteSpace(hostEntry.HostName))
					{
						entry.HostName = hostEntry.HostName;
					}
				}
				else
				{
					Logger.LogSection(LogSection.Agent, LogLevel.Debug,
						$"DNS lookup timed out for IP address: {entry.IpAddress}", LoggingType.ApplicationLog);
				}
			}
			catch (Exception ex)
			{
				Logger.LogSection(LogSection.Agent, LogLevel.Debug, ex,
					$"DNS lookup failed for IP address: {entry.IpAddress}", LoggingType.ApplicationLog);
			}
		}

		private static string GetEntryKey(ArpTableEntry entry)
		{
			// Combines MAC and IP, so the same MAC seen at a different IP counts as a separate
			// entry.
			return $"{entry.MacAddress}:{entry.IpAddress}";
		}

		private static void CleanupExpiredProcessedEntries()
		{
			try
			{
				// Uses local time, matching the DateTime.Now timestamps stored in the cache.
				var cutoffTime = DateTime.Now.AddHours(-12);
				// Collects the expired keys into a list before removing any, so the dictionary is
				// not changed while it is being enumerated.
				var expiredKeys = processedEntries
					.Where(kvp => kvp.Value < cutoffTime)
					.Select(kvp => kvp.Key)
					.ToList();

				if (expiredKeys.Count > 0)
				{
					foreach (var key in expiredKeys)
					{
						processedEntries.TryRemove(key, out _);
					}

					Logger.LogSection(LogSection.Agent, LogLevel.Debug,
						$"Cleaned up {expiredKeys.Count} expired processed entries from cache", LoggingType.ApplicationLog);
				}
			}
			catch (Exception ex)
			{
				Logger.LogSection(LogSection.Agent, LogLevel.Warn, ex,
					"Error cleaning up expired processed entries", LoggingType.ApplicationLog);
			}
		}
	}
}
