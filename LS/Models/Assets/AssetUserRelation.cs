namespace LS.Models.Assets
{
    /// <summary>A relation between an asset and a user.</summary>
    public class AssetUserRelation
    {
        public int AssetID { get; set; }
        public string Username { get; set; }
        public string RelationTypeName { get; set; }
    }
}
