using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cloud;
using EchoRelay;
using PrineMex.BL;
using PrineMex.BL.Jobs;
using PrineMex.Deployment;
using PrineMex.Jobs;
using PrineMex.Utilities.Jobs;
using Xunit;

namespace Program.Tests.Service
{
    public class JobTests : ServiceTest
    {
        private static readonly JobExecutionResultEventArgs Run = new JobExecutionResultEventArgs();

        [Fact]
        public void Started_LogsEachJobStarting_AndLogThreadsJobListsTheirThreads()
        {
            var scheduler = Get<JobScheduler>();
            scheduler.Start();
            try
            {
                Get<LogThreadsJob>().Execute(Run);
            }
            finally
            {
                scheduler.Stop();
            }
            var log = Log();
            foreach (var job in new[] { "RescanAssetsJob", "LogThreadsJob", "RelayJob", "AlignCloudInstallationDetailsJob" })
            {
                Assert.Contains("Starting job " + job, log);
                Assert.Contains("Job " + job + " [", log);
            }
        }

        [Fact]
        public void RescanAssetsJob_TakesThisServersRescansFromTheQueue_UnlessMigrating()
        {
            Sql("INSERT INTO tsysScanQueue (AssetID, ScanServer) VALUES (7, @p0), (8, 'elsewhere'), (9, NULL)", Environment.MachineName);
            Sql("UPDATE tsysConfig SET MigrateToNetworkDiscovery = GETDATE()");
            var job = Get<RescanAssetsJob>();
            job.Execute(Run);
            Assert.Equal(3L, Sql("SELECT COUNT(*) FROM tsysScanQueue"));
            Assert.Contains("Skipping rescan scanning", Log());

            Sql("UPDATE tsysConfig SET MigrateToNetworkDiscovery = NULL");
            job.Execute(Run);
            Assert.Equal(8L, Sql("SELECT AssetID FROM tsysScanQueue"));
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM tsysScanQueue"));
            Assert.Contains("Asset 7 has no IP address to rescan.", Log());
            Assert.Contains("Asset 9 has no IP address to rescan.", Log());
        }

        [Fact]
        public void ListenPort_ComesFromThisServersRow_Else9524()
        {
            Assert.Equal("9524", PrineMex.Program.BuildConfiguration()["RalvorixApis:ListenPort"]);
            Sql("INSERT INTO tsysASServers (Servername, Listenport, DiskSize) VALUES (@p0, 9600, @p1)", Environment.MachineName.ToUpperInvariant(), 270553174016L);
            Assert.Equal("9600", PrineMex.Program.BuildConfiguration()["RalvorixApis:ListenPort"]);
        }

        [Fact]
        public void RelayJob_RequestsValidation_OnlyWhenEnabledForThisServer()
        {
            using (var relay = new EchoRelayServer(Port("EchoRelayUrl")))
            {
                var job = Get<RelayJob>();
                Sql("INSERT INTO tsysEchoRelayConfig (ServerName, Enabled) VALUES (@p0, 0)", Environment.MachineName);
                job.Execute(Run);
                Assert.Equal(0, relay.ValidationRequests);

                Sql("UPDATE tsysEchoRelayConfig SET Enabled = 1");
                job.Execute(Run);
                Assert.Equal(1, relay.ValidationRequests);
                Assert.Equal("Valid", Sql("SELECT ValidationStatus FROM tsysEchoRelayConfig"));
            }
        }

        [Fact]
        public void AlignCloudJob_RegistersTheInstallation_ThenSyncsTheFqdn()
        {
            using (var cloud = new CloudServer(Port("CloudUrl")))
            {
                var job = Get<AlignCloudInstallationDetailsJob>();
                job.Execute(Run);
                Assert.Contains("version=1.0.0.0", cloud.Installations[Environment.MachineName]);
                Assert.Empty(cloud.Fqdns);
                job.Execute(Run);
                Assert.False(string.IsNullOrEmpty(cloud.Fqdns[Environment.MachineName]));
            }
        }

        [Fact]
        public void AsServerStatusJob_AddsThisServersRow_AndKeepsItCurrent()
        {
            var job = Get<AsServerStatusJob>();
            job.Execute(Run);
            Assert.NotNull(Get<IScanConfig>().TsysAsServersCache.ThisServer);
            Sql("UPDATE tsysASServers SET LastSeen = NULL, DiskSize = NULL, DiskFree = NULL, Version = NULL");
            job.Execute(Run);
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM tsysASServers WHERE Servername = @p0 AND Version = '1.0.0.0' AND LastSeen IS NOT NULL AND DiskSize > DiskFree AND DiskFree > 0", Environment.MachineName));
        }

        [Fact]
        public void TaskHandler_RunsAtMostTheAllowedTasksAtOnce_AndAllOfThem()
        {
            var handler = Get<ITaskHandler>();
            int running = 0, most = 0;
            var tasks = Enumerable.Range(0, 4).Select(_ => new Task(() =>
            {
                var now = Interlocked.Increment(ref running);
                lock (handler) most = Math.Max(most, now);
                Thread.Sleep(200);
                Interlocked.Decrement(ref running);
            })).ToList();
            tasks.ForEach(handler.AddTask);
            Assert.True(Task.WaitAll(tasks.ToArray(), 5000));
            Assert.Equal(2, most);
            Assert.True(SpinWait.SpinUntil(() => Get<IScanConfig>().DeploymentThreads == 0, 5000));

            // Tasks added from several threads while others finish: the count still ends at 0 and the limit holds.
            var more = new System.Collections.Concurrent.ConcurrentBag<Task>();
            Parallel.For(0, 8, _ =>
            {
                for (int i = 0; i < 1000; i++)
                {
                    var t = new Task(() =>
                    {
                        var now = Interlocked.Increment(ref running);
                        lock (handler) most = Math.Max(most, now);
                        Interlocked.Decrement(ref running);
                    });
                    more.Add(t);
                    handler.AddTask(t);
                }
            });
            Assert.True(Task.WaitAll(more.ToArray(), 30000));
            Assert.True(SpinWait.SpinUntil(() => Get<IScanConfig>().DeploymentThreads == 0, 5000));
            Assert.Equal(2, most);
        }

        [Fact]
        public void Scheduler_LogsAJobThatThrows_AndRunsItAgain()
        {
            var job = new ThrowingJob();
            var scheduler = new JobScheduler(new JobDefinition[] { job }, new ThreadListManager());
            scheduler.Start();
            try
            {
                Assert.True(SpinWait.SpinUntil(() => job.Runs >= 2, 5000));
            }
            finally
            {
                scheduler.Stop();
            }
            Assert.Contains("Job ThrowingJob failed.", Log());
        }

        private sealed class ThrowingJob : JobDefinition
        {
            public int Runs;

            public ThrowingJob() : base(TimeSpan.FromMilliseconds(50), null, true)
            {
            }

            public override void Execute(JobExecutionResultEventArgs e)
            {
                Interlocked.Increment(ref Runs);
                throw new InvalidOperationException("broken");
            }
        }
    }
}
