using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.ScanSchedules;

namespace PrineMex.BL.DatabaseCache
{
    /// <summary>The warranty API key rows (tsysWarrantyApiKey), read afresh on each use so the console's changes count at once.</summary>
    public class TsysWarrantyApiKeyCache
    {
        public IEnumerable<TsysWarrantyApiKeyCachedRow> GetData()
        {
            using (var table = DB.Instance.ExecuteDataset("SELECT Type, [Key], KeyHash, Secret, SecretHash, LastScan, Requests, Triggered, ScanInterval FROM tsysWarrantyApiKey"))
            {
                return table.AsEnumerable().Select(r => new TsysWarrantyApiKeyCachedRow
                {
                    Type = r.Field<string>("Type"),
                    Key = r.Field<string>("Key"),
                    KeyHash = r.Field<string>("KeyHash"),
                    Secret = r.Field<string>("Secret"),
                    SecretHash = r.Field<string>("SecretHash"),
                    LastScan = r.Field<DateTime?>("LastScan"),
                    Requests = r.Field<int?>("Requests"),
                    Triggered = r.Field<bool?>("Triggered"),
                    ScanInterval = r.Field<int>("ScanInterval")
                }).ToList();
            }
        }
    }

    public class TsysWarrantyApiKeyCachedRow
    {
        public string Type { get; set; }
        public string Key { get; set; }
        public string KeyHash { get; set; }
        public string Secret { get; set; }
        public string SecretHash { get; set; }
        public DateTime? LastScan { get; set; }
        /// <summary>API requests used on the day of <see cref="LastScan"/>.</summary>
        public int? Requests { get; set; }
        /// <summary>Set by the console to scan now, outside the schedule.</summary>
        public bool? Triggered { get; set; }
        /// <summary>Days before an asset's warranty is looked up again.</summary>
        public int ScanInterval { get; set; }
        public Schedule Schedule { get; } = new Schedule();
    }
}
