using System;
using System.Threading;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PrineMex.BL;
using PrineMex.BL.Echo;
using PrineMex.BL.Jobs;
using PrineMex.Config;
using PrineMex.Deployment;
using PrineMex.DL.Infrastructure;
using PrineMex.IBL;
using PrineMex.IBL.Echo;
using PrineMex.Jobs;
using PrineMex.LECServiceAgent.BL;
using PrineMex.LECServiceAgent.Interfaces.IBL;
using PrineMex.Logging;
using PrineMex.Utilities.Jobs;
using Ralvorix.EF.Toolkit;

namespace PrineMex
{
    /// <summary>The scanning service: builds its jobs and runs them on the scheduler until Ctrl+C.</summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var services = BuildServices())
            {
                var configuration = BuildConfiguration();
                Logger.LogSection(LogSection.Global, LogLevel.Info, "Scanning service starting; API listen port " + configuration["RalvorixApis:ListenPort"] + ".");
                var scheduler = services.GetRequiredService<JobScheduler>();
                scheduler.Start();
                Console.WriteLine("Scanning service running, logging to " + Logger.LogFile + ". Ctrl+C stops it.");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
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
            services.AddSingleton<IScanConfig>(p => p.GetRequiredService<ScanConfiguration>());
            services.AddSingleton<IDB>(DB.Instance);
            services.AddSingleton<IDbContextFactory, DbContextFactory>();
            services.AddSingleton<IThreadListManager, ThreadListManager>();
            services.AddSingleton<IAssetScanner, AssetScanStandIn>();
            services.AddSingleton<IEchoRelayConfigManager, EchoRelayConfigManager>();
            services.AddSingleton<ICloudApiManager, CloudApiManager>();
            services.AddSingleton<ICloudSyncStatusManager, CloudSyncStatusManager>();
            services.AddSingleton<ITaskHandler, TaskHandler>();
            AddJob<RescanAssetsJob>(services);
            AddJob<LogThreadsJob>(services);
            AddJob<RelayJob>(services);
            AddJob<AlignCloudInstallationDetailsJob>(services);
            services.AddSingleton<JobScheduler>();

            var provider = services.BuildServiceProvider();
            CacheRegistry.ScanConfiguration = provider.GetRequiredService<ScanConfiguration>();
            AssetRescanner.Scanner = provider.GetRequiredService<IAssetScanner>();
            return provider;
        }

        private static void AddJob<T>(IServiceCollection services) where T : JobDefinition
        {
            services.AddSingleton<T>();
            services.AddSingleton<JobDefinition>(p => p.GetRequiredService<T>());
        }
    }
}
