using System.Collections.Generic;
using LS.DAL;
using LS.Enums;
using LS.Models.Assets;

namespace LS.Controllers
{
    /// <summary>The asset relation editor's access to relations, through the repository it is given.</summary>
    public class AssetRelationController
    {
        private readonly AssetRelationRepository _repository;

        public AssetRelationController(AssetRelationRepository repository)
        {
            _repository = repository;
        }

        /// <summary>Relations in which the asset is the child.</summary>
        public List<AssetRelation> GetParentRelations(int assetId) => _repository.GetParentRelations(assetId);

        /// <summary>Relations in which the asset is the parent.</summary>
        public List<AssetRelation> GetChildRelations(int assetId) => _repository.GetChildRelations(assetId);

        public List<AssetUserRelation> GetAssetUserRelations(int assetId, RelationType kind, bool activeOnly, string userFilter) =>
            _repository.GetAssetUserRelations(assetId, kind, activeOnly, userFilter);

        public List<AssetRelationType> GetAssetRelationTypes(RelationType kind) => _repository.GetAssetRelationTypes(kind);
    }
}
