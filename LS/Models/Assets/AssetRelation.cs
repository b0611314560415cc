namespace LS.Models.Assets
{
    /// <summary>A relation between a parent and a child asset.</summary>
    public class AssetRelation
    {
        public int ParentAssetID { get; set; }
        public string ParentAssetName { get; set; }
        public int ChildAssetID { get; set; }
        public string ChildAssetName { get; set; }
        public string RelationTypeName { get; set; }
    }
}
