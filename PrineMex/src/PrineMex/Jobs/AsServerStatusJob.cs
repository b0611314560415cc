using System;
using System.IO;
using PrineMex.DL.Infrastructure;
using PrineMex.Utilities.Jobs;

namespace PrineMex.Jobs
{
    /// <summary>
    /// Keeps this scan server's tsysASServers row, which the console shows: adds it when missing, and at start and every
    /// minute sets its version, LastSeen and the size and free space (bytes) of the disk the service runs from.
    /// </summary>
    public class AsServerStatusJob : JobDefinition
    {
        public AsServerStatusJob() : base(TimeSpan.FromMinutes(1), null, true)
        {
        }

        public override void Execute(JobExecutionResultEventArgs e)
        {
            var disk = new DriveInfo(AppDomain.CurrentDomain.BaseDirectory);
            using (var connection = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(connection);
                DB.Instance.ExecuteNonQuery(connection,
                    "INSERT INTO tsysASServers (Servername) SELECT @Servername WHERE NOT EXISTS (SELECT 1 FROM tsysASServers WHERE LOWER(Servername) = LOWER(@Servername)); " +
                    "UPDATE tsysASServers SET Version = @Version, LastSeen = GETDATE(), DiskSize = @DiskSize, DiskFree = @DiskFree WHERE LOWER(Servername) = LOWER(@Servername)",
                    DB.Instance.NewDBParameter("@Servername", CacheRegistry.Instance.ThisServer), DB.Instance.NewDBParameter("@Version", CacheRegistry.Instance.ServiceVersion),
                    DB.Instance.NewDBParameter("@DiskSize", disk.TotalSize), DB.Instance.NewDBParameter("@DiskFree", disk.AvailableFreeSpace));
            }
        }
    }
}
