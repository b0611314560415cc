namespace PrineMex.Domain.CachedDbClasses
{
    /// <summary>A tsysAssetTypeExclude row: an asset type that is neither scanned nor saved.</summary>
    public interface ITsysAssetTypeExcludeCachedRow
    {
        int AssetType { get; }
    }

    public class TsysAssetTypeExcludeCachedRow : ITsysAssetTypeExcludeCachedRow
    {
        public int AssetType { get; set; }
    }
}
