using System;
using System.Data;
using System.Web.SessionState;
using LS;
using LS.Controllers;
using LS.Enums;

public class Configuration_Default : NoViewStatePage, IRequiresSessionState, IReadOnlySessionState
{
    /// <summary>
    /// Read once per page instance from the cache when the page object is created, before Page_Load
    /// runs, so the value is not gated by the permission check.
    /// </summary>
    public License license = (License)CacheController.GetFromCache(CacheItem.License);

    public LicenseType LicenseEdition;
    public LicenseStatus LicenseStatus;
    public string Validuntil;
    public DataTable Dsservices;


    public string Serviceversion;
    public bool Updates;

    public string Webversion;
    public DataTable agentlicenses;
    public DataTable standardlicense;
    public DataTable apikeys;
    public bool standardused;
    public int activeagents;
    public bool agenttrial;
    public string agenttrialvalidto;
    public int trialleft;

    /// <summary>
    /// Gets the typed profile instance.
    /// </summary>
    /// <value>The profile.</value>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    /// <summary>
    /// Gets the application instance.
    /// </summary>
    /// <value>The application instance.</value>
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    public SiteMode siteMode;

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The permission check runs before anything is loaded, so a user without
        // ManageConfiguration is sent elsewhere and no license, key or service data is gathered
        // for that request.
        LS.User.Current().CheckRoleRedirect(Permission.ManageConfiguration);

        // Every display field is filled through ref arguments in this one call; the markup reads
        // these public fields, so their names must stay in step with the page.
        LS.CF.Default.Load(ref Dsservices,
            ref LicenseEdition,
            ref LicenseStatus,
            ref Serviceversion,
            ref Validuntil,
            ref Webversion,
            ref Updates,
            ref agentlicenses,
            ref standardlicense,
            ref standardused,
            ref apikeys,
            ref activeagents,
            ref agenttrial,
            ref agenttrialvalidto,
            ref trialleft,
            ref siteMode);
    }
}
