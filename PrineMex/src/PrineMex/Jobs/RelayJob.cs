/*
 * Reads this server's echo relay configuration and, when relay is enabled, requests relay
 * validation; a disabled relay makes the run do nothing. The job runs on startup and then on a
 * cycle in minutes taken from RelayJobCycleInMinutes, which defaults to 60.
 */
using PrineMex.Interfaces;
using PrineMex.Domain.Enums;
using PrineMex.Logging;
using PrineMex.Utilities.Jobs;
using PrineMex.IBL.Echo;
using PrineMex.Utilities;
using System;
using Microsoft.Extensions.DependencyInjection;
using Ralvorix.EF.Toolkit;
using PrineMex.BL;

namespace PrineMex.Jobs
{
    public class RelayJob : JobDefinition
    {
        private readonly IEchoRelayConfigManager _echoRelayConfigManager;
        private readonly IDbContextFactory _dbContextFactory;

        [CLSCompliant(false)]
        public RelayJob(IEchoRelayConfigManager echoRelayConfigManager, IDbContextFactory dbContextFactory) : base(TimeSpan.FromMinutes(ConfigurationReader.GetIntSetting("RelayJobCycleInMinutes", 60)))
        {
            _echoRelayConfigManager = echoRelayConfigManager ?? throw new ArgumentNullException(nameof(echoRelayConfigManager));
            _dbContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));

            TriggerOnStartup = true;
        }

        public override void Execute(JobExecutionResultEventArgs e)
        {
            using (var dbContext = _dbContextFactory.Create())
            {
                var relayConfig = _echoRelayConfigManager.GetEchoRelayConfig(dbContext, CacheRegistry.Instance.ThisServer);
                if (!relayConfig.Enabled)
                {
                    return;
                }

                _echoRelayConfigManager.RequestRelayValidation(dbContext, false);
            }
        }
    }
}
