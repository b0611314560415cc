using System;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.CachedDbClasses;

namespace PrineMex.BL.DatabaseCache
{
    /// <summary>The scan servers (tsysASServers), read afresh on each use.</summary>
    public class TsysAsServersCache
    {
        /// <summary>This server's row, or null while it has none.</summary>
        public TsysAsServersCachedRow ThisServer
        {
            get
            {
                using (var connection = DB.Instance.NewDbConnection())
                {
                    DB.Instance.OpenConn(connection);
                    using (var table = DB.Instance.ExecuteDataset(connection, "SELECT Servername FROM tsysASServers WHERE LOWER(Servername) = @Servername",
                        DB.Instance.NewDBParameter("@Servername", Environment.MachineName.ToLowerInvariant())))
                        return table.Rows.Count == 0 ? null : new TsysAsServersCachedRow { Servername = (string)table.Rows[0]["Servername"] };
                }
            }
        }
    }
}
