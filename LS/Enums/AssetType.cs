namespace LS.Enums
{
    /// <summary>Type of an asset, stored as its number in tblAssets.AssetType, numbered as the scanning service's AssetTypes (0 unknown .. 17 UpsXen): OT follows them.</summary>
    public enum AssetType
    {
        OT = 18
    }
}
