using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Enums;
using PrineMex.IBL.AssetChangeLog;

namespace PrineMex.BL.AssetChangeLog
{
    /// <summary>
    /// Writes one tblAssetChangeLog row per changed field of a tblAssetCustom row: the old and new value and where the change
    /// came from (a field named in the change sources takes that source). AssetID and Lastchanged are not logged.
    /// </summary>
    public class AssetChangeLogManager : IAssetChangeLogManager
    {
        private static readonly string[] NotLogged = { "AssetID", "Lastchanged" };

        public void AddChangeLogForNewAssetCustom(DataRow row, int assetId, AssetChangeSource source, Dictionary<AssetField, AssetChangeSource> changeSources) =>
            Write(assetId, Fields(row).Where(c => !string.IsNullOrEmpty(Convert.ToString(row[c]))).Select(c => (c, (object)DBNull.Value, row[c])).ToList(), source, changeSources);

        public void AddChangeLogForChangedAssetCustom(DataRow row, int assetId, AssetChangeSource source, Action saveRow, Dictionary<AssetField, AssetChangeSource> changeSources)
        {
            var changes = row.RowState == DataRowState.Modified
                ? Fields(row).Where(c => Convert.ToString(row[c, DataRowVersion.Original]) != Convert.ToString(row[c, DataRowVersion.Current]))
                    .Select(c => (c, row[c, DataRowVersion.Original], row[c, DataRowVersion.Current])).ToList()
                : new List<(string, object, object)>();
            saveRow();
            Write(assetId, changes, source, changeSources);
        }

        private static IEnumerable<string> Fields(DataRow row) =>
            row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => !NotLogged.Contains(c, StringComparer.OrdinalIgnoreCase));

        private static void Write(int assetId, List<(string Field, object OldValue, object NewValue)> changes, AssetChangeSource source, Dictionary<AssetField, AssetChangeSource> changeSources)
        {
            if (changes.Count == 0)
                return;
            using (var connection = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(connection);
                foreach (var change in changes)
                {
                    var fieldSource = changeSources != null && Enum.TryParse(change.Field, true, out AssetField field) && changeSources.TryGetValue(field, out var s) ? s : source;
                    DB.Instance.ExecuteNonQuery(connection, "INSERT INTO tblAssetChangeLog (AssetID, Field, OldValue, NewValue, Source, Changed) VALUES (@AssetID, @Field, @OldValue, @NewValue, @Source, GETDATE())",
                        DB.Instance.NewDBParameter("@AssetID", assetId), DB.Instance.NewDBParameter("@Field", change.Field),
                        DB.Instance.NewDBParameter("@OldValue", change.OldValue is DBNull ? null : Convert.ToString(change.OldValue)), DB.Instance.NewDBParameter("@NewValue", Convert.ToString(change.NewValue)),
                        DB.Instance.NewDBParameter("@Source", (int)fieldSource));
                }
            }
        }
    }
}
