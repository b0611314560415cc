using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LS.Models
{
    /// <summary>A warranty API key row (tsysWarrantyApiKey) as the server options page lists it: key and secret masked.</summary>
    public class WarrantyApiKey
    {
        public int WarrantyApiKeyId { get; set; }
        public string Type { get; set; }
        public string Key { get; set; }
        public string Secret { get; set; }

        /// <summary>
        /// The result is only ever "" or "*****", so neither the stored value nor its length
        /// reaches the page.
        /// </summary>
        private static string Mask(object value) => value == DBNull.Value || Convert.ToString(value) == "" ? "" : "*****";

        public static List<WarrantyApiKey> GetAll() =>
            DB.ExecuteDataset("SELECT WarrantyApiKeyId, Type, Key, Secret FROM tsysWarrantyApiKey ORDER BY Type")
                .Rows.Cast<DataRow>().Select(r => new WarrantyApiKey
                {
                    WarrantyApiKeyId = Convert.ToInt32(r["WarrantyApiKeyId"]),
                    Type = Convert.ToString(r["Type"]),
                    Key = Mask(r["Key"]),
                    Secret = Mask(r["Secret"])
                }).ToList();
    }
}
