/*
 * Loads an asset's parent, child and user relations when the AssetID request value parses as an
 * integer, and always loads the child relation types.
 */
using LS.Controllers;
using LS.DAL;
using System;
using System.Collections.Generic;
using System.Web;

public partial class Asset_Relations_EditRelations : LS.NoViewStatePage
{
    /// <summary>
    /// Initialized empty so the lists stay non-null when AssetID is missing or not an integer;
    /// AssetRelationTypes has no initializer but Page_Load always assigns it.
    /// </summary>
    public List<LS.Models.Assets.AssetUserRelation> UserRelations = new List<LS.Models.Assets.AssetUserRelation>();
    public List<LS.Models.Assets.AssetRelationType> AssetRelationTypes;
    public List<LS.Models.Assets.AssetRelation> AssetRelationsChildren = new List<LS.Models.Assets.AssetRelation>();
    public List<LS.Models.Assets.AssetRelation> AssetRelationsParents = new List<LS.Models.Assets.AssetRelation>();

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.AssetsView);

        var assetRelationController = new AssetRelationController(new AssetRelationRepository());

        int intAssetId;
        // For example, AssetID "42" loads the relations of asset 42, while "abc" or no value
        // leaves all three lists empty.
        if (int.TryParse(Request["AssetID"], out intAssetId))
        {
            AssetRelationsParents = assetRelationController.GetParentRelations(intAssetId);
            AssetRelationsChildren = assetRelationController.GetChildRelations(intAssetId);
            UserRelations = assetRelationController.GetAssetUserRelations(intAssetId, LS.Enums.RelationType.All, true, "");
        }

        // Runs outside the parse check, so the types load even without a valid asset ID.
        AssetRelationTypes = assetRelationController.GetAssetRelationTypes(LS.Enums.RelationType.Child);


    }

    /// <summary>
    /// Hides the inherited member with a typed view that casts the current context's object.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }
}
