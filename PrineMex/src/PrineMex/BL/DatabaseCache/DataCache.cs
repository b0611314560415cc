using System.Data;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Enums;
using PrineMex.IBL.DatabaseCache;

namespace PrineMex.BL.DatabaseCache
{
    /// <summary>Rows of one table by key, read afresh on each use; the query selects the row whose key is @Key.</summary>
    public class DataCache<TKey, TValue> : IDataCache<TKey, TValue> where TValue : class
    {
        private readonly string _sql;
        private readonly System.Func<DataRow, TValue> _read;

        public DataCache(string sql, System.Func<DataRow, TValue> read)
        {
            _sql = sql;
            _read = read;
        }

        public TValue GetData(TKey key)
        {
            using (var connection = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(connection);
                using (var table = DB.Instance.ExecuteDataset(connection, _sql, DB.Instance.NewDBParameter("@Key", key)))
                    return table.Rows.Count == 0 ? null : _read(table.Rows[0]);
            }
        }
    }

    /// <summary>A tsysOIDLookup row: the asset type of devices answering with this sysObjectID.</summary>
    public class TsysOidLookupCachedRow
    {
        public string Oid { get; set; }
        public AssetTypes ItemType { get; set; }
    }
}
