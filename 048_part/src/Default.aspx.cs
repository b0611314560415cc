/*
 * Gathers the data for a configuration page after checking that the current user holds the
 * configuration permission. One loader call fills every licensing, service, version, agent, API
 * key and site-mode field by reference.
 */
using System;
using System.Data;
using System.Web;
using LS;
using LS.Controllers;

public partial class Configuration_Default : LS.NoViewStatePage
{
    public LS.Enums.LicenseType LicenseEdition;
    public LicenseStatus LicenseStatus;
    public String Validuntil;
    public DataTable Dsservices;
    public String Serviceversion;
    public Boolean Updates;
    public String Webversion;
    public DataTable agentlicenses;
    public DataTable standardlicense;
    public DataTable apikeys;
    public Boolean standardused;
    public Int32 activeagents;
    public Boolean agenttrial;
    public String agenttrialvalidto;
    public Int32 trialleft;
    public LS.Enums.SiteMode siteMode;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs first, so the loader below is reached only after this check returns.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.AccessConfiguration);

        // Every field is passed by ref, so the loader writes straight into this page's fields.
        LS.CF.Default.Load(ref this.Dsservices, ref this.LicenseEdition, ref this.LicenseStatus, ref this.Serviceversion, ref this.Validuntil, ref this.Webversion, ref this.Updates, ref this.agentlicenses, ref this.standardlicense, ref this.standardused, ref this.apikeys, ref this.activeagents, ref this.agenttrial, ref this.agenttrialvalidto, ref this.trialleft, ref this.siteMode);
    }

    /// <summary>
    /// As a field initializer, this reads the cached license when the page is constructed, before
    /// Page_Load and its permission check.
    /// </summary>
    public LS.License license = (LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);

}
