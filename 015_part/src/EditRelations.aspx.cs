/*
 * Loads the relations of one asset into public lists for an edit page, after a modify-permission
 * check. The asset comes from the AssetID request value; its parent, child and user relations are
 * read through one controller, and the asset-user relation types are always read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using LS.Models.Assets;
using LS.Enums;
using LS.Controllers;
using LS.DAL;

public partial class Asset_Relations_EditRelations : LS.NoViewStatePage
{
    public List<AssetRelationType> AssetRelationTypes;
    /// <summary>
    /// Starts empty, as do the two lists below, so they stay empty when AssetID is missing or not
    /// an integer.
    /// </summary>
    public List<AssetRelation> AssetRelationsChildren = new List<AssetRelation>();
    public List<AssetRelation> AssetRelationsParents = new List<AssetRelation>();
    public List<AssetUserRelation> UserRelations = new List<AssetUserRelation>();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before any relation data is read.
        LS.User.Current().CheckRoleRedirect(Enums.Permission.Modify);
        AssetRelationController controller = new AssetRelationController(new AssetRelationRepository());

        int assetID;

        if (int.TryParse(Request["AssetID"], out assetID))
        {
            AssetRelationsParents = controller.GetParentRelations(assetID);
            AssetRelationsChildren = controller.GetChildRelations(assetID);
            UserRelations = controller.GetAssetUserRelations(assetID, RelationType.All, true, "");
        }

        // Loaded even without a valid AssetID.
        AssetRelationTypes = controller.GetAssetRelationTypes(RelationType.AssetUserRelation);
    }
}
