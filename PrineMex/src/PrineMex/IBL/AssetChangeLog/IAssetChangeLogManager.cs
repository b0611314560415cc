using System;
using System.Collections.Generic;
using System.Data;
using PrineMex.Domain.Enums;

namespace PrineMex.IBL.AssetChangeLog
{
    /// <summary>Logs the changes a scan makes to an asset's tblAssetCustom row (tblAssetChangeLog).</summary>
    public interface IAssetChangeLogManager
    {
        /// <summary>Logs every field of a newly saved row as new.</summary>
        void AddChangeLogForNewAssetCustom(DataRow row, int assetId, AssetChangeSource source, Dictionary<AssetField, AssetChangeSource> changeSources);

        /// <summary>Finds the fields whose values changed, saves the row through <paramref name="saveRow"/> and logs the changes.</summary>
        void AddChangeLogForChangedAssetCustom(DataRow row, int assetId, AssetChangeSource source, Action saveRow, Dictionary<AssetField, AssetChangeSource> changeSources);
    }
}
