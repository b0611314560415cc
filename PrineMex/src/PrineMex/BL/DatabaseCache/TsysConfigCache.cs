using System;
using System.Globalization;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.CachedDbClasses;

namespace PrineMex.BL.DatabaseCache
{
    /// <summary>The global config row (tsysConfig), read afresh on each use so the console's changes count at once.</summary>
    public class TsysConfigCache
    {
        public TsysConfigCachedRow Config
        {
            get
            {
                using (var connection = DB.Instance.NewDbConnection())
                {
                    DB.Instance.OpenConn(connection);
                    using (var table = DB.Instance.ExecuteDataset(connection, "SELECT TOP 1 MigrateToNetworkDiscovery FROM tsysConfig"))
                    {
                        var value = table.Rows.Count == 0 ? DBNull.Value : table.Rows[0]["MigrateToNetworkDiscovery"];
                        return new TsysConfigCachedRow
                        {
                            MigrateToNetworkDiscovery = value is DBNull ? (DateTime?)null : Convert.ToDateTime(value, CultureInfo.InvariantCulture)
                        };
                    }
                }
            }
        }
    }
}
