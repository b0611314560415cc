using PrineMex.Jobs;
using PrineMex.BL;
using PrineMex.BL.Helper;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Enums;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.Data;
using PrineMex.Utilities.Jobs;
using PrineMex.IBL.Helper;
using Ralvorix.Scanning;
using Ralvorix.FeatureToggles;
using System;

namespace PrineMex.Jobs
{
    /// <summary>
    /// Job for scanning IP ranges.
    /// </summary>
    public class IpMasterJob : JobDefinition
    {
        private readonly IFirstRunHelper _firstRunHelper;
        private readonly IScanConfig _scanConfig;
        private readonly IDB _db;
        private readonly IDateTimeService _dateTimeService;
        private readonly IAssetFactory _assetFactory;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="IpMasterJob" /> class.
        /// </summary>
        /// <param name="scanConfig">The scan configuration object.</param>
        /// <param name="db">The database.</param>
        /// <param name="dateTimeService">The date time service.</param>
        /// <param name="assetFactory">The asset factory.</param>
        /// <param name="firstRunHelper">The first run helper.</param>
        public IpMasterJob(IScanConfig scanConfig, IDB db, IDateTimeService dateTimeService, IAssetFactory assetFactory, IFirstRunHelper firstRunHelper) : base(TimeSpan.FromSeconds(10))
        {
            _firstRunHelper = firstRunHelper ?? throw new ArgumentNullException(nameof(firstRunHelper));
            _scanConfig = scanConfig ?? throw new ArgumentNullException(nameof(scanConfig));
            _db = db ?? throw new ArgumentNullException(nameof(db));
            _dateTimeService = dateTimeService ?? throw new ArgumentNullException(nameof(dateTimeService));
            _assetFactory = assetFactory ?? throw new ArgumentNullException(nameof(assetFactory));

            TriggerOnStartup = true;
        }

        /// <summary>
        /// Runs the IP range scan unless a migration to Network Discovery is pending.
        /// </summary>
        /// <param name="e">Job Execution Result.</param>
        public override void Execute(JobExecutionResultEventArgs e)
        {
            if (FeatureTogglesProvider.IsMigrateToCloudEnabled)
            {
                if (_scanConfig.TsysConfig.Config.MigrateToNetworkDiscovery != null)
                {
                    Logger.LogSection(LogSection.DeviceDiscovery, LogLevel.Info, $"Skipping {"IP ranges & asset group"} scanning due to migrating to Network Discovery.", LoggingType.File);
                    return;
                }
            }

            // Blocks the job thread until the async scan finishes, so the next run cannot overlap
            // with this one.
            IpRangeScanner.ScanAsync(_scanConfig, _db, _dateTimeService, _assetFactory, _firstRunHelper).GetAwaiter().GetResult();
        }
    }
}
