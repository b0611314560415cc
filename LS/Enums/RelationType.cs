namespace LS.Enums
{
    /// <summary>Kind of an asset relation type, stored in tblAssetRelationTypes.Kind; <see cref="All"/> selects every kind.</summary>
    public enum RelationType
    {
        All = 0,
        /// <summary>Types of relations between two assets.</summary>
        Asset = 1
    }
}
