namespace LS.Enums
{
    /// <summary>Type of an asset, stored as its number in tblAssets.AssetType.</summary>
    public enum AssetType
    {
        OT
    }
}
