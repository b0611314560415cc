/*
 * After a manage-permission check, reads an AssetID from the request and fills public lists with
 * that asset's parent, child and user relations, plus the external relation types, all through one
 * relation controller.
 */
using LS.Security;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using LS.Models;
using LS.Controllers;
using LS;
using LS.Models.Assets;
using LS.Enums;
using LS.DAL;
using System.Data.SqlTypes;


public partial class Asset_Relations_EditRelations : LS.NoViewStatePage
{
    #region Custom

    /// <summary>
    /// These start as empty lists so the page sees no relations, rather than null, when AssetID is
    /// missing or not a number.
    /// </summary>
    public List<AssetRelation> AssetRelationsChildren = new List<AssetRelation>();
    public List<AssetRelation> AssetRelationsParents = new List<AssetRelation>();
    public List<AssetUserRelation> UserRelations = new List<AssetUserRelation>();
    public List<AssetRelationType> AssetRelationTypes;

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.Manage);

        AssetRelationController assetRelationController = new AssetRelationController(new AssetRelationRepository());

        //Get the asset
        int assetID;
        // A missing or non-numeric AssetID skips every asset lookup.
        if (int.TryParse(Request["AssetID"], out assetID))
        {
            AssetRelationsParents = assetRelationController.GetParentRelations(assetID);
            AssetRelationsChildren = assetRelationController.GetChildRelations(assetID);

            UserRelations = assetRelationController.GetAssetUserRelations(assetID, RelationType.None, true);
        }

        // Loaded whether or not an asset was found.
        AssetRelationTypes = assetRelationController.GetAssetRelationTypes(RelationType.External);
    }
}
