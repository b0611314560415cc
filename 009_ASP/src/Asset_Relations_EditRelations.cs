/*
 * Loads the relation data for one asset page, after a role check for viewing assets runs first.
 * The asset ID comes from the request; only when it parses as an integer are the parent, child and
 * user relation lists filled. Asset relation types are loaded on every request whatever the ID.
 * One controller built over one repository serves all four queries.
 */
using System;
using ASP;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using LS;
using LS.HelperCode;
using LS.ServiceModels;
using System.Collections.Generic;

public partial class Asset_Relations_EditRelations : LS.NoViewStatePage
{
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }

    protected global_asax ApplicationInstance
    {
        get
        {
            return (global_asax)Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ViewAssets);

        // A fresh controller and repository are built on each page load, and none is kept between
        // requests.
        LS.Controllers.AssetRelationController assetRelationController = new LS.Controllers.AssetRelationController(new LS.DAL.AssetRelationRepository());

        int assetID;

        // A missing or non-numeric value such as "AssetID=abc" fails TryParse, and the three
        // relation lists keep their empty initial values.
        if (int.TryParse(Request["AssetID"], out assetID))
        {
            AssetRelationsParents = assetRelationController.GetParentRelations(assetID);
            AssetRelationsChildren = assetRelationController.GetChildRelations(assetID);
            UserRelations = assetRelationController.GetAssetUserRelations(assetID, LS.Enums.RelationType.All, true, "");
        }
        // Runs outside the ID check, so the type list is filled even when the relation lists stay
        // empty.
        AssetRelationTypes = assetRelationController.GetAssetRelationTypes(LS.Enums.RelationType.Asset);
    }



    public List<LS.Models.Assets.AssetRelation> AssetRelationsChildren = new List<LS.Models.Assets.AssetRelation>();

    public List<LS.Models.Assets.AssetRelation> AssetRelationsParents = new List<LS.Models.Assets.AssetRelation>();

    public List<LS.Models.Assets.AssetUserRelation> UserRelations = new List<LS.Models.Assets.AssetUserRelation>();

    /// <summary>
    /// Unlike the lists above, this field has no initializer and stays null until Page_Load assigns
    /// it.
    /// </summary>
    public List<LS.Models.Assets.AssetRelationType> AssetRelationTypes;
}
