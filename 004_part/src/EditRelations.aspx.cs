/*
 * Checks the current user's write permission, then loads the relations of the asset named by the
 * AssetID request value into public lists. It fills parent, child and user relation lists for that
 * asset and the asset relation types in every case.
 */
using LS;
using LS.Models.Assets;
using LS.Enums;
using LS.Controllers;
using LS.DAL;
using System;
using System.Collections.Generic;

public partial class Asset_Relations_EditRelations : LS.NoViewStatePage
{
    /// <summary>
    /// These lists start empty, so a missing or non-numeric AssetID leaves them empty rather than
    /// null.
    /// </summary>
    public List<AssetRelation> AssetRelationsChildren = new List<AssetRelation>();
    public List<AssetRelation> AssetRelationsParents = new List<AssetRelation>();
    public List<AssetRelationType> AssetRelationTypes;
    public List<AssetUserRelation> UserRelations = new List<AssetUserRelation>();

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.Write);
        AssetRelationController assetRelationController = new AssetRelationController(new AssetRelationRepository());
        // A value such as "abc" fails TryParse, skipping all three relation lookups.
        if (int.TryParse(Request["AssetID"], out int selectedAssetId))
        {
            AssetRelationsParents = assetRelationController.GetParentRelations(selectedAssetId);
            AssetRelationsChildren = assetRelationController.GetChildRelations(selectedAssetId);
            UserRelations = assetRelationController.GetAssetUserRelations(selectedAssetId);
        }

        // Outside the if, so relation types load even without a valid asset id.
        AssetRelationTypes = assetRelationController.GetAssetRelationTypes(RelationType.AssetRelation);
    }
}
