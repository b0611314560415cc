/*
 * Unless a Network Discovery migration is pending under the cloud-migration toggle, asks
 * AssetRescanner to check for pending rescans, on startup and on a ten-second job interval.
 */
using PrineMex.Jobs;
using PrineMex.BL;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.Jobs;
using System;
using Ralvorix.FeatureToggles;

namespace PrineMex.Jobs
{
    public class RescanAssetsJob : JobDefinition
    {
        private readonly IScanConfig _scanConfig;

        public RescanAssetsJob(IScanConfig scanConfig) : base(TimeSpan.FromSeconds(10))
        {
            _scanConfig = scanConfig ?? throw new ArgumentNullException(nameof(scanConfig));

            TriggerOnStartup = true;
        }

        public override void Execute(JobExecutionResultEventArgs e)
        {
            // With the toggle off, a set MigrateToNetworkDiscovery value does not stop the rescan
            // check.
            if (FeatureTogglesProvider.IsMigrateToCloudEnabled)
            {
                if (_scanConfig.TsysConfig.Config.MigrateToNetworkDiscovery != null)
                {
                    Logger.LogSection(LogSection.DeviceDiscovery, LogLevel.Info, $"Skipping {"rescan"} scanning due to migrating to Network Discovery.", LoggingType.File);
                    return;
                }
            }

            AssetRescanner.CheckForScans();
        }
    }
}
