/*
 * Admin configuration page code-behind: on load it checks the current user against the admin-page
 * permission, then passes its public license, service, agent and API-key fields by reference to
 * one loader call. Separately, the page reads the cached license whenever an instance is created.
 */
using System;
using System.Data;
using System.Web;
using LS;
using LS.Enums;

public partial class Configuration_Default : LS.NoViewStatePage
{
    public LS.Enums.LicenseType LicenseEdition;
    public LS.LicenseStatus LicenseStatus;
    public String Validuntil;
    public DataTable Dsservices;
    public String Serviceversion;
    public Boolean Updates;
    public String Webversion;
    public DataTable agentlicenses;
    public DataTable standardlicense;
    public DataTable apikeys;
    public Boolean standardused;
    public int activeagents;
    public Boolean agenttrial;
    public String agenttrialvalidto;
    public int trialleft;
    public SiteMode siteMode;

    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)this.Context.Profile); }
    }
    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        // The permission check runs before the loader, so nothing is loaded until it returns.
        User.Current().CheckRoleRedirect(Permission.adminPage);

        // Arguments are matched by position, so swapping two fields of the same type, such as the
        // DataTables or strings, would still compile but fill the wrong fields.
        CF.Default.Load(ref Dsservices, ref LicenseEdition, ref LicenseStatus, ref Serviceversion, ref  Validuntil, ref Webversion, ref Updates, ref agentlicenses, ref standardlicense, ref standardused, ref apikeys, ref activeagents, ref agenttrial, ref agenttrialvalidto, ref trialleft, ref siteMode);
    }
    /// <summary>
    /// This initializer runs when the page object is constructed, before Page_Load and its
    /// permission check.
    /// </summary>
    public LS.License license = (LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);
}
