using System;
using System.IO;
using System.Text.RegularExpressions;
using HpWarranty;
using PrineMex.BL;
using PrineMex.IBL.Helper;
using PrineMex.Jobs;
using PrineMex.Utilities.Jobs;
using Xunit;

namespace Program.Tests.Service
{
    public class WarrantyTests : ServiceTest, IDisposable
    {
        private static readonly JobExecutionResultEventArgs Run = new JobExecutionResultEventArgs();
        /// <summary>
        /// GetTempFileName creates an empty file. Tests that never write it give the API server no
        /// warranty data.
        /// </summary>
        private readonly string _data = Path.GetTempFileName();

        /// <summary>
        /// WarrantyTests re-implements IDisposable, so xUnit's call lands here. The data file goes
        /// first, then the base Dispose runs.
        /// </summary>
        void IDisposable.Dispose()
        {
            File.Delete(_data);
            Dispose();
        }

        /// <summary>
        /// Listens on the port of the HpWarrantyApiUrl setting, so the job reaches it. The default
        /// quota is unlimited.
        /// </summary>
        private HpWarrantyServer Api(int quota = int.MaxValue) => new HpWarrantyServer(Port("HpWarrantyApiUrl"), _data, "hp-key", "hp-secret", quota);

        /// <summary>Stores the HP key and secret encrypted, as the console does.</summary>
        private void Keys()
        {
            var encryption = Get<IScanConfig>().CredentialEncryption;
            var key = encryption.EncodePassword("hp-key");
            var secret = encryption.EncodePassword("hp-secret");
            // Key and hash are written as a pair; changing only one makes the key fail to decode.
            Sql("UPDATE tsysWarrantyApiKey SET [Key] = @p0, KeyHash = @p1, Secret = @p2, SecretHash = @p3 WHERE Type = 'HP'", key.Encrypted, key.Hash, secret.Encrypted, secret.Hash);
        }

        private static void Assets(params string[] serials)
        {
            for (var i = 0; i < serials.Length; i++)
                Sql("INSERT INTO tblAssetCustom (AssetID, Manufacturer, Serialnumber) VALUES (@p0, @p1, @p2)", i + 1, i == 1 ? "Hewlett-Packard" : "HP", serials[i]);
        }

        private static object Warranties(int assetId) =>
            Sql("SELECT COUNT(*) FROM tblWarrantyDetails d JOIN tblWarranty w ON w.WarrantyId = d.WarrantyId WHERE w.AssetId = @p0", assetId);

        [Fact]
        public void HpWarrantyJob_StoresTheWarrantiesOfDueAssets_AndLeavesTheOthers()
        {
            // Tab-separated lines: serial, warranty, start, end. SN2 has two lines, so asset 2
            // expects two warranties.
            File.WriteAllLines(_data, new[] { "SN1\tBase\t2022-01-01\t2027-01-01", "SN2\tCare Pack\t2023-01-01\t2028-01-01", "SN2\tBase\t2023-01-01\t2026-01-01", "SN3\tBase\t2023-01-01\t2028-01-01" });
            Keys();
            Assets("SN1", "SN2", "SN3");
            // Asset 3 had a successful check a day ago, so it is not due: no warranties, and its
            // timestamp stays unchanged.
            Sql("INSERT INTO tblWarranty (AssetId, LastWarrantySuccess) VALUES (3, DATEADD(day, -1, GETDATE()))");
            var checkedBefore = Sql("SELECT LastWarrantySuccess FROM tblWarranty WHERE AssetId = 3");
            using (var api = Api())
            {
                Get<HpWarrantyJob>().Execute(Run);
                Assert.Equal(1, api.Requests);
            }
            Assert.Equal(1L, Warranties(1));
            Assert.Equal(2L, Warranties(2));
            Assert.Equal(0L, Warranties(3));
            Assert.Equal(checkedBefore, Sql("SELECT LastWarrantySuccess FROM tblWarranty WHERE AssetId = 3"));
            Assert.Equal("Completed", Sql("SELECT Status FROM tsysWarrantyApiKey"));
            Assert.Equal(1L, Sql("SELECT Requests FROM tsysWarrantyApiKey"));
        }

        [Fact]
        public void HpWarrantyJob_MarksSerialsWithoutCurrentWarrantyInvalid_AndSkipsThemNextTime()
        {
            File.WriteAllLines(_data, new[] { "OLD\tBase\t2010-01-01\t2013-01-01" });
            Keys();
            Assets("NONE", "OLD");
            using (var api = Api())
            {
                Get<HpWarrantyJob>().Execute(Run);
                // Triggered forces a second run. Both serials are now marked invalid, so no
                // request is made and the job logs that no assets were found.
                Sql("UPDATE tsysWarrantyApiKey SET Triggered = 1");
                Get<HpWarrantyJob>().Execute(Run);
                Assert.Equal(1, api.Requests);
            }
            Assert.Equal("No warranty information found.", Sql("SELECT Message FROM tsysInvalidWarrantySerial WHERE Serialnumber = 'NONE'"));
            // The end date of 2013 lies more than five years back.
            Assert.Equal("Last warranty date is more than 5 years old.", Sql("SELECT Message FROM tsysInvalidWarrantySerial WHERE Serialnumber = 'OLD'"));
            Assert.Contains("No assets found to fetch HP warranty for.", Log());
        }

        [Fact]
        public void HpWarrantyJob_RunsBelowTheDailyRequestLimit_AndStopsOnceItIsReached()
        {
            Keys();
            Assets("SN1");
            // Two requests already made today: one more reaches the limit of 3, and the second run
            // makes none.
            Sql("UPDATE tsysWarrantyApiKey SET LastScan = GETDATE(), Requests = 2, Triggered = 1");
            using (var api = Api())
            {
                Get<HpWarrantyJob>().Execute(Run);
                Assert.Equal(3L, Sql("SELECT Requests FROM tsysWarrantyApiKey"));
                Sql("UPDATE tsysWarrantyApiKey SET Triggered = 1");
                Get<HpWarrantyJob>().Execute(Run);
                Assert.Equal(1, api.Requests);
                // The same date a year earlier is another day: the job fetches and counts from zero.
                Sql("UPDATE tsysWarrantyApiKey SET LastScan = DATEADD(year, -1, GETDATE()), Triggered = 1");
                Sql("INSERT INTO tblAssetCustom (AssetID, Manufacturer, Serialnumber) VALUES (2, 'HP', 'SN2')");
                Get<HpWarrantyJob>().Execute(Run);
                Assert.Equal(2, api.Requests);
            }
            Assert.Contains("HP warranty API request limit (3) reached.", Log());
            // After the run on a new day the counter starts again, so one request gives 1.
            Assert.Equal(1L, Sql("SELECT Requests FROM tsysWarrantyApiKey"));
        }

        [Fact]
        public void HpWarrantyJob_StopsAfterTheChunkTheApiRefuses_AndRecordsTheError()
        {
            File.WriteAllLines(_data, new[] { "SN1\tBase\t2023-01-01\t2028-01-01", "SN2\tBase\t2023-01-01\t2028-01-01", "SN3\tBase\t2023-01-01\t2028-01-01" });
            Keys();
            Assets("SN1", "SN2", "SN3", "SN4", "SN5");
            // With quota 1 the second request is refused and the job stops. SN3 gets nothing even
            // though its data exists. The refused request still counts, giving 2.
            using (var api = Api(quota: 1))
            {
                Get<HpWarrantyJob>().Execute(Run);
                Assert.Equal(2, api.Requests);
            }
            Assert.Equal(1L, Warranties(2));
            Assert.Equal(0L, Warranties(3));
            Assert.Equal("HP warranty API error: Quota of 1 requests exceeded", Sql("SELECT Status FROM tsysWarrantyApiKey"));
            Assert.Equal(true, Sql("SELECT LastScanError FROM tsysWarrantyApiKey"));
            Assert.Equal(2L, Sql("SELECT Requests FROM tsysWarrantyApiKey"));
        }

        [Fact]
        public void HpWarrantyJob_StopsWhenTheKeyDoesNotDecode()
        {
            Keys();
            // KeyHash no longer matches the stored key. The job makes no request and LastScan
            // stays NULL.
            Sql("UPDATE tsysWarrantyApiKey SET KeyHash = 'another key'");
            Assets("SN1");
            using (var api = Api())
            {
                Get<HpWarrantyJob>().Execute(Run);
                Assert.Equal(0, api.Requests);
            }
            Assert.Contains("No HP warranty API key and secret found.", Log());
            Assert.Equal(DBNull.Value, Sql("SELECT LastScan FROM tsysWarrantyApiKey"));
        }

        [Fact]
        public void PerformanceCounterScanningJob_AfterTheFirstRun_LogsTheMissingLicenceOnce_AndScansNothing()
        {
            Sql("INSERT INTO tsysASServers (Servername) VALUES (@p0)", Environment.MachineName);
            var scheduler = Get<JobScheduler>();
            scheduler.Start();
            try
            {
                // Waits up to 20 s for the first run. The scheduler is stopped either way, so the
                // two Execute calls below are the only runs after it.
                Assert.True(Get<IFirstRunHelper>().WaitForFirstRun().Wait(20000));
            }
            finally
            {
                scheduler.Stop();
            }
            var job = Get<PerformanceCounterScanningJob>();
            job.Execute(Run);
            job.Execute(Run);
            var log = Log();
            // Two runs but exactly one message: the licence warning is logged once, not on every
            // run.
            Assert.Single(Regex.Matches(log, "Skipping PerformanceCounter Scanning due to outdated unlimited asset license"));
            Assert.DoesNotContain("Performance counters can't be read", log);
        }
    }
}
