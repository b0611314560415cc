using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Scanning;
using Ralvorix.WarrantyScanning.Interfaces;

namespace Ralvorix.WarrantyScanning
{
    /// <summary>
    /// Stores warranties: one tblWarranty row per asset, whose LastWarrantySuccess is the last look-up that found
    /// warranties, and its tblWarrantyDetails rows.
    /// </summary>
    public class WarrantyScanningRepository : IWarrantyScanning
    {
        public void FillScanningAsset(ScanningAsset asset)
        {
            using (var connection = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(connection);
                // int.Parse throws when AssetID is not a number. No row or a NULL serial leaves
                // SerialNumber null, and then SaveWarranties stores nothing.
                using (var table = DB.Instance.ExecuteDataset(connection, "SELECT Serialnumber FROM tblAssetCustom WHERE AssetID = @AssetID", DB.Instance.NewDBParameter("@AssetID", int.Parse(asset.AssetID))))
                    asset.SerialNumber = table.Rows.Count == 0 ? null : table.Rows[0]["Serialnumber"] as string;
            }
        }

        /// <summary>Nothing is stored when no warranty was found or the asset is gone.</summary>
        public void SaveWarranties(ScanningAsset asset, List<Warranty> warranties, IDbConnection conn, bool keepExisting)
        {
            if (warranties.Count == 0 || asset.SerialNumber == null)
                return;
            var db = DB.Instance;
            // Each command gets a new parameter, because an ADO.NET parameter object can belong to
            // only one command's collection.
            DbParameter AssetId() => db.NewDBParameter("@AssetID", int.Parse(asset.AssetID));
            // Update-then-insert keeps one tblWarranty row per asset; the insert runs only when no
            // row was updated. It is not atomic unless conn is in a transaction.
            if (db.ExecuteNonQuery(conn, "UPDATE tblWarranty SET LastWarrantySuccess = GETDATE() WHERE AssetId = @AssetID", AssetId()) == 0)
                db.ExecuteNonQuery(conn, "INSERT INTO tblWarranty (AssetId, LastWarrantySuccess) VALUES (@AssetID, GETDATE())", AssetId());
            // With keepExisting, the new details are added to the present ones; otherwise the
            // asset's details are replaced.
            if (!keepExisting)
                db.ExecuteNonQuery(conn, "DELETE FROM tblWarrantyDetails WHERE WarrantyId IN (SELECT WarrantyId FROM tblWarranty WHERE AssetId = @AssetID)", AssetId());
            // INSERT … SELECT takes the WarrantyId from the asset's tblWarranty row, which exists
            // by now. Duplicate details are not checked.
            foreach (var warranty in warranties)
                db.ExecuteNonQuery(conn, "INSERT INTO tblWarrantyDetails (WarrantyId, ServiceType, WarrantyStartDate, WarrantyEndDate) SELECT WarrantyId, @ServiceType, @Start, @End FROM tblWarranty WHERE AssetId = @AssetID",
                    db.NewDBParameter("@ServiceType", warranty.ServiceType), db.NewDBParameter("@Start", warranty.WarrantyStartDate), db.NewDBParameter("@End", warranty.WarrantyEndDate), AssetId());
        }
    }
}
