/*
 * On load, checks view permission, then counts the OT-type asset rows and exposes that count
 * beside a fixed label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;


public partial class Widgets_NumberOfOtAssets :LS.BaseControl
{
  protected void Page_Load(object sender, EventArgs e)
  {
    LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.View);

    // Fetches every matching row and takes the number of rows returned as the total.
    Count = LS.DB.ExecuteDataset("SELECT * FROM tblassets WHERE assettype = @assettype", LS.DB.NewDBParameter("@assettype", LS.Enums.AssetType.OT)).Rows.Count;
  }

  public string Text = "OT assets";
  public int Count;
}
