/*
 * On page load, checks the current user for the log-in permission, then has ScanStatus.Load fill
 * this widget's public fields with server, disk-size, scan-queue and site-mode state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Widgets;

public partial class Widgets_scanstatus : BaseControl
{
    public bool AssetRecommedation;
    public long Barsize;

    /// <summary>
    /// Starts as "diskblue" and keeps that value unless ScanStatus.Load overwrites it.
    /// </summary>
    public string Barcolor = "diskblue";
    public DataTable DsScanqueue;
    public long Free;
    public bool Serverdown;
    public long Totalsize;
    public long Used;
    public bool ShowSizeWarning;
    public SiteMode SiteMode;

    /// <summary>
    /// Read from the cache when the control instance is created, before Page_Load runs.
    /// </summary>
    public License license = (License)CacheController.GetFromCache(CacheItem.License);

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.LogIn);
        // Every argument is passed by ref, so Load writes its results straight into these fields.
        ScanStatus.Load(sender, e, ref Serverdown, ref Totalsize, ref Used, ref Free, ref Barsize, ref Barcolor,
            ref DsScanqueue, ref AssetRecommedation, ref ShowSizeWarning, ref SiteMode);
    }
}
