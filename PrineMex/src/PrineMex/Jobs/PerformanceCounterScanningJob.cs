/*
 * Runs a performance counter scan on a ten-second job interval after the first run has finished,
 * and opens a fresh connection for each scan. A run is skipped while the job is interrupted, when
 * this server is missing from the server cache, or when a Network Discovery migration is pending.
 * It is also skipped when the license lacks feature access, and in that case the skip is logged
 * only once per stretch.
 */
using PrineMex.BL;
using PrineMex.BL.Helper;
using PrineMex.DL.Infrastructure;
using PrineMex.Logging;
using PrineMex.Utilities.Data;
using PrineMex.Utilities.Jobs;
using PrineMex.IBL.Helper;
using Ralvorix.FeatureToggles;
using System;
using PrineMex.Interfaces;

namespace PrineMex.Jobs
{
    public sealed class PerformanceCounterScanningJob : JobDefinition
    {
        private readonly IFirstRunHelper _firstRunHelper;
        private readonly IScanConfig _scanConfiguration;
        private readonly IDB _db;
        /// <summary>
        /// Set by Interrupt and cleared by Continue; it is only read at the start of Execute, so a
        /// scan already in progress is not stopped.
        /// </summary>
        private bool interrupt;
        private readonly IPerformanceCounterScanning _performanceCounterScanning;
        /// <summary>
        /// Keeps the missing-license message to one log line; it is reset as soon as the license
        /// grants access again.
        /// </summary>
        private bool loggedNoLicense = false;
        private bool firstScanDone = false;

        public PerformanceCounterScanningJob(IScanConfig scanConfiguration, IDB db, IPerformanceCounterScanning performanceCounterScanning, IFirstRunHelper firstRunHelper) : base(TimeSpan.FromSeconds(10))
        {
            _firstRunHelper = firstRunHelper ?? throw new ArgumentNullException(nameof(firstRunHelper));
            _scanConfiguration = scanConfiguration ?? throw new ArgumentNullException(nameof(scanConfiguration));
            _db = db ?? throw new ArgumentNullException(nameof(db));
            _performanceCounterScanning = performanceCounterScanning ?? throw new ArgumentNullException(nameof(performanceCounterScanning));
        }

        public void Interrupt()
        {
            interrupt = true;
        }

        public void Continue()
        {
            interrupt = false;
        }

        public override void Execute(JobExecutionResultEventArgs e)
        {
            // Blocks only the first Execute call until the first run completes; later calls skip
            // the wait.
            if (!firstScanDone)
            {
                _firstRunHelper.WaitForFirstRun().Wait();
                firstScanDone = true;
            }

            if (interrupt || _scanConfiguration.TsysAsServersCache.ThisServer == null)
            {
                return;
            }

            if (FeatureTogglesProvider.IsMigrateToCloudEnabled)
            {
                if (_scanConfiguration.TsysConfig.Config.MigrateToNetworkDiscovery != null)
                {
                    Logger.LogSection(LogSection.PerformanceCounter, LogLevel.Info, $"Skipping {"PerformanceCounter Scanning"} scanning due to migrating to Network Discovery.", LoggingType.File);
                    return;
                }
            }

            // A connection is opened for each scan and closed after it; the using declaration
            // disposes it even if Scan throws.
            if (_scanConfiguration.LicenseCache.License.HasAccessToFeatures())
            {
                loggedNoLicense = false;
                using var conn = _db.NewDbConnection();
                _db.OpenConn(conn);

                _performanceCounterScanning.Scan(conn);

                _db.CloseConn(conn);
            }
            else if (!loggedNoLicense)
            {
                Logger.LogSection(LogSection.PerformanceCounter, LogLevel.Info, "Skipping PerformanceCounter Scanning due to outdated unlimited asset license.", LoggingType.File);
                loggedNoLicense = true;
            }
        }
    }
}
