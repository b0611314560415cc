/*
 * Checks that the current user may view asset details, then loads an asset's parent relations,
 * child relations and user relations, plus the user relation types, into public fields.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LsData = Ralvorix.Data;
using LS.Extensions;

public partial class Asset_Relations_EditRelations : LS.NoViewStatePage
{
    public List<LS.Models.Assets.AssetRelation> AssetRelationsChildren = new List<LS.Models.Assets.AssetRelation>();
    public List<LS.Models.Assets.AssetRelation> AssetRelationsParents = new List<LS.Models.Assets.AssetRelation>();
    public List<LS.Models.Assets.AssetUserRelation> UserRelations = new List<LS.Models.Assets.AssetUserRelation>();
    /// <summary>
    /// Stays null until Page_Load sets it, unlike the three lists, which start empty.
    /// </summary>
    public List<LS.Models.Assets.AssetRelationType> AssetRelationTypes;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before the controller is built, so no relation data is queried before the
        // permission check.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.CanViewAssetDetails);
        var assetRelationController = new LS.Controllers.AssetRelationController(new LS.DAL.AssetRelationRepository());
        int assetId;
        // A missing or non-integer AssetID leaves the three lists empty, but relation types still
        // load below.
        if (int.TryParse(Request["AssetID"], out assetId))
        {
            this.AssetRelationsParents = assetRelationController.GetParentRelations(assetId);
            this.AssetRelationsChildren = assetRelationController.GetChildRelations(assetId);
            this.UserRelations = assetRelationController.GetAssetUserRelations(assetId, LS.Enums.RelationType.AllRelations, true, "");
        }
        AssetRelationTypes = assetRelationController.GetAssetRelationTypes(LS.Enums.RelationType.UserRelations);
    }
}
