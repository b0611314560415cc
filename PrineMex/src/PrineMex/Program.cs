using System;
using System.Threading;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PrineMex.BL;
using PrineMex.BL.Echo;
using PrineMex.BL.Helper;
using PrineMex.BL.Jobs;
using PrineMex.BL.Recognition;
using PrineMex.Config;
using PrineMex.Deployment;
using PrineMex.DL;
using PrineMex.DL.Infrastructure;
using PrineMex.DL.Warranty;
using PrineMex.IBL;
using PrineMex.IBL.Echo;
using PrineMex.IBL.Helper;
using PrineMex.IBL.Recognition;
using PrineMex.IDL;
using PrineMex.IDL.Warranty;
using PrineMex.Interfaces;
using PrineMex.Jobs;
using PrineMex.LECServiceAgent.BL;
using PrineMex.LECServiceAgent.Interfaces.IBL;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.Data;
using PrineMex.Utilities.Jobs;
using Ralvorix.EF.Toolkit;
using Ralvorix.WarrantyScanning;
using Ralvorix.WarrantyScanning.Hp;
using Ralvorix.WarrantyScanning.Interfaces;

namespace PrineMex
{
    /// <summary>The scanning service: builds its jobs and runs them on the scheduler until Ctrl+C.</summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Disposing the provider also disposes the disposable singletons it created, after the
            // scheduler has stopped.
            using (var services = BuildServices())
            {
                var configuration = BuildConfiguration();
                Logger.LogSection(LogSection.Global, LogLevel.Info, "Scanning service starting; API listen port " + configuration["RalvorixApis:ListenPort"] + ".");
                var scheduler = services.GetRequiredService<JobScheduler>();
                var stop = new ManualResetEvent(false);
                // Setting e.Cancel keeps the process alive, so the code after WaitOne can stop the
                // scheduler and log the last line.
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                scheduler.Start();
                Console.WriteLine("Scanning service running, logging to " + Logger.LogFile + ". Ctrl+C stops it.");
                stop.WaitOne();
                scheduler.Stop();
                Logger.LogSection(LogSection.Global, LogLevel.Info, "Scanning service stopped.");
            }
        }

        /// <summary>The service's settings: the API listen port from the database (RalvorixApis:ListenPort).</summary>
        public static IConfiguration BuildConfiguration() => new ConfigurationBuilder().Add(new SqlConfigurationSource()).Build();

        /// <summary>The jobs and everything they need, one instance each.</summary>
        public static ServiceProvider BuildServices()
        {
            var services = new ServiceCollection();
            services.AddSingleton<ScanConfiguration>();
            // Resolving through the concrete registration makes IScanConfig and ScanConfiguration
            // the same instance; two type registrations would create two.
            services.AddSingleton<IScanConfig>(p => p.GetRequiredService<ScanConfiguration>());
            // An instance handed in ready-made is not disposed by the provider.
            services.AddSingleton<IDB>(DB.Instance);
            services.AddSingleton<IDbContextFactory, DbContextFactory>();
            services.AddSingleton<IThreadListManager, ThreadListManager>();
            services.AddSingleton<IIpScan, AssetScanProcessor>();
            services.AddSingleton<IAssetFactory, AssetFactory>();
            services.AddSingleton<IAssetManager, AssetManager>();
            services.AddSingleton<IRecognitionQueueManager, RecognitionQueueManager>();
            services.AddSingleton<IEchoRelayConfigManager, EchoRelayConfigManager>();
            services.AddSingleton<ICloudApiManager, CloudApiManager>();
            services.AddSingleton<ICloudSyncStatusManager, CloudSyncStatusManager>();
            services.AddSingleton<ITaskHandler, TaskHandler>();
            services.AddSingleton<IDateTimeService, DateTimeService>();
            services.AddSingleton<FirstRunHelper>();
            // This is the same single-instance pattern as IScanConfig.
            services.AddSingleton<IFirstRunHelper>(p => p.GetRequiredService<FirstRunHelper>());
            services.AddSingleton<IHpWarrantyManager, HpWarrantyManager>();
            services.AddSingleton<IInvalidWarrantySerialRepository, InvalidWarrantySerialRepository>();
            services.AddSingleton<IWarrantyApiKeyRepository, WarrantyApiKeyRepository>();
            services.AddSingleton<ISystemUpdateRepository, SystemUpdateRepository>();
            services.AddSingleton<IWarrantyScanning, WarrantyScanningRepository>();
            services.AddSingleton<IPerformanceCounterScanning, PerformanceCounterScanningStandIn>();
            AddJob<RescanAssetsJob>(services);
            AddJob<LogThreadsJob>(services);
            AddJob<RelayJob>(services);
            AddJob<AlignCloudInstallationDetailsJob>(services);
            AddJob<HpWarrantyJob>(services);
            AddJob<PerformanceCounterScanningJob>(services);
            AddJob<IpMasterJob>(services);
            AddJob<DeviceDiscoveryProcessingJob>(services);
            AddJob<ArpTableProcessingJob>(services);
            AddJob<AsServerStatusJob>(services);
            services.AddSingleton<JobScheduler>();

            var provider = services.BuildServiceProvider();
            // These static holders point at the provider's singletons so code outside DI shares
            // them. They are only set from here on.
            CacheRegistry.ScanConfiguration = provider.GetRequiredService<ScanConfiguration>();
            DiContainer.Services = provider;
            AssetRescanner.Scanner = provider.GetRequiredService<IIpScan>();
            return provider;
        }

        /// <summary>
        /// Each job resolves both as itself and among IEnumerable&lt;JobDefinition&gt;, as the same
        /// instance, in the order the AddJob calls are made.
        /// </summary>
        private static void AddJob<T>(IServiceCollection services) where T : JobDefinition
        {
            services.AddSingleton<T>();
            services.AddSingleton<JobDefinition>(p => p.GetRequiredService<T>());
        }
    }
}
