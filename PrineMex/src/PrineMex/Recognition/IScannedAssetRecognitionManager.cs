/*
 * Declares the operations for sending a scanned asset to recognition and replacing its fields with
 * the recognition results.
 */
using System.Collections.Generic;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;

namespace PrineMex.Recognition
{
    public interface IScannedAssetRecognitionManager
    {
        /// <summary>
        /// Accepts an optional field-to-source map, which defaults to null, and returns a
        /// field-to-source map.
        /// </summary>
        Dictionary<AssetField, AssetChangeSource> ReplaceFieldsFromRecognition(IScanningAsset myDevice, Dictionary<AssetField, AssetChangeSource> fieldChanges = null);
        void SendToRecognition(IScanningAsset myDevice);
    }
}
