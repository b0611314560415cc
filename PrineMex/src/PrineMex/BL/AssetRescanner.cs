using System;
using System.Data;
using PrineMex.DL.Infrastructure;
using PrineMex.IBL;
using PrineMex.Logging;

namespace PrineMex.BL
{
    /// <summary>
    /// Takes the rescans the console queued for this server, or for any server (tsysScanQueue), out of
    /// the queue and hands each asset to the scan.
    /// </summary>
    public static class AssetRescanner
    {
        /// <summary>The scan each queued asset goes to; set by the program at start.</summary>
        public static IIpScan Scanner { get; set; }

        public static void CheckForScans()
        {
            var db = DB.Instance;
            using (var connection = db.NewDbConnection())
            {
                db.OpenConn(connection);
                try
                {
                    using (var queue = db.ExecuteDataset(connection, "SELECT QueueID, AssetID FROM tsysScanQueue WHERE ScanServer IS NULL OR LOWER(ScanServer) = @ScanServer ORDER BY QueueID",
                        db.NewDBParameter("@ScanServer", CacheRegistry.Instance.ThisServer.ToLowerInvariant())))
                    {
                        foreach (DataRow row in queue.Rows)
                        {
                            db.ExecuteNonQuery(connection, "DELETE FROM tsysScanQueue WHERE QueueID = @QueueID", db.NewDBParameter("@QueueID", row["QueueID"]));
                            var assetId = Convert.ToInt32(row["AssetID"]);
                            Logger.LogSection(LogSection.Global, LogLevel.Info, $"Rescan of asset {assetId} taken from the queue.");
                            Scanner.Scan(assetId);
                        }
                    }
                }
                finally
                {
                    db.CloseConn(connection);
                }
            }
        }
    }
}
