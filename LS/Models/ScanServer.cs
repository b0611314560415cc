using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LS.Models
{
    /// <summary>A scan server (a row of tsysASServers) and the server-wide tasks it performs.</summary>
    public class ScanServer
    {
        public string ServerName { get; set; }
        public bool IomtCleanup { get; set; }
        /// <summary>
        /// Nullable so that a NULL column stays distinct from false.
        /// </summary>
        public bool? EnableAssetRecognition { get; set; }
        public bool EnableWarrantyScanning { get; set; }

        /// <summary>
        /// A NULL in IomtCleanup or EnableWarrantyScanning makes Convert.ToBoolean throw. Only
        /// EnableAssetRecognition maps NULL to null.
        /// </summary>
        public static List<ScanServer> GetAll() =>
            DB.ExecuteDataset("SELECT Servername, IomtCleanup, EnableAssetRecognition, EnableWarrantyScanning FROM tsysASServers ORDER BY Servername")
                .Rows.Cast<DataRow>().Select(r => new ScanServer
                {
                    ServerName = Convert.ToString(r["Servername"]),
                    IomtCleanup = Convert.ToBoolean(r["IomtCleanup"]),
                    EnableAssetRecognition = r["EnableAssetRecognition"] == DBNull.Value ? (bool?)null : Convert.ToBoolean(r["EnableAssetRecognition"]),
                    EnableWarrantyScanning = Convert.ToBoolean(r["EnableWarrantyScanning"])
                }).ToList();
    }
}
