/*
 * Loads the data for an asset-relations editing page. After a view-permission check, it reads
 * AssetID from the request and, if it parses as an integer, fills the parent, child and user
 * relation lists through a repository-backed controller; relation types of the Asset kind load
 * either way.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.Profile;
using LS;
using LS.Models.Assets;
using LS.Enums;
using LS.Controllers;
using LS.DAL;

public class Asset_Relations_EditRelations : NoViewStatePage, IRequiresSessionState
{
    /// <summary>
    /// These lists start empty, so they stay empty, not null, when AssetID is missing or invalid.
    /// </summary>
    public List<LS.Models.Assets.AssetRelation> AssetRelationsChildren = new List<AssetRelation>();
    public List<LS.Models.Assets.AssetRelation> AssetRelationsParents = new List<AssetRelation>();
    public List<LS.Models.Assets.AssetUserRelation> UserRelations = new List<AssetUserRelation>();
    /// <summary>
    /// No initializer; Page_Load assigns it on every load.
    /// </summary>
    public List<LS.Models.Assets.AssetRelationType> AssetRelationTypes;

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.View);

        AssetRelationController controller = new AssetRelationController(new AssetRelationRepository());
        int assetID;
        // A missing or non-numeric AssetID, such as "abc", fails the parse and skips all three
        // relation queries.
        if (int.TryParse(Request["AssetID"], out assetID))
        {
            AssetRelationsParents = controller.GetParentRelations(assetID);
            AssetRelationsChildren = controller.GetChildRelations(assetID);
            UserRelations = controller.GetAssetUserRelations(assetID, RelationType.User, true, "");
        }
        AssetRelationTypes = controller.GetAssetRelationTypes(RelationType.Asset);

    }
}
