using LS.Enums;

namespace LS.Models.Assets
{
    /// <summary>A type of relation that can be picked for a new relation.</summary>
    public class AssetRelationType
    {
        public int RelationTypeID { get; set; }
        public string Name { get; set; }
        public RelationType Kind { get; set; }
    }
}
