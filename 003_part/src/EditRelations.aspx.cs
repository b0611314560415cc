/*
 * Admin page that loads one asset's parent relations, child relations and user relations of type
 * DOWNLOADED, plus the CUSTOM relation types, into public lists for the page markup to read.
 * Page_Load does the role check first, then reads AssetID from the request.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;


using LS.Controllers;
using LS.DAL;
using LS.Models.Assets;
using Ralvorix.Utilities;
using LS.Enums;



public class Asset_Relations_EditRelations : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState
{

  /// <summary>
  /// Starts empty, so these lists stay empty when AssetID is absent or not an integer.
  /// </summary>
  public List<AssetRelation> AssetRelationsChildren = new List<AssetRelation>();
  public List<AssetRelation> AssetRelationsParents = new List<AssetRelation>();
  public List<AssetUserRelation> UserRelations = new List<AssetUserRelation>();


  public List<AssetRelationType> AssetRelationTypes;
  

  #region global stuff
  protected new System.Web.Profile.DefaultProfile Profile
  {
    get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
  }

  protected new ASP.global_asax ApplicationInstance
  {
    get { return (ASP.global_asax)Context.ApplicationInstance; }
  }
  #endregion

  protected void Page_Load(object sender, EventArgs e)
  {
    // Runs before any repository access.
    LS.User.Current().CheckRoleRedirect(Permission.Admin);

    AssetRelationController arc = new AssetRelationController(new AssetRelationRepository());

    int nAssetID;
    if (int.TryParse(Request["AssetID"], out nAssetID))
    {
       AssetRelationsParents = arc.GetParentRelations(nAssetID);
       AssetRelationsChildren = arc.GetChildRelations(nAssetID);
       UserRelations = arc.GetAssetUserRelations(nAssetID, RelationType.DOWNLOADED, true, "");
    }

    // Loaded whether or not AssetID parsed.
    AssetRelationTypes = arc.GetAssetRelationTypes(RelationType.CUSTOM);
  }


}
