/// <summary>
/// Prepares an administrator page with license, service-version, API-key and agent-license data.
/// Page_Load runs a permission check for the current user and then passes fifteen of the page's
/// public fields by reference to LS.CF.Default.Load, which fills them in a single call. The license
/// field is set separately, from the cache, when the page object is created.
/// </summary>
public class Configuration_Default : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState {
    public LS.Enums.LicenseType LicenseEdition;
    public LS.LicenseStatus LicenseStatus;
    public string Validuntil;
    public System.Data.DataTable Dsservices;
    public string Serviceversion;
    public bool Updates;
    public string Webversion;
    public System.Data.DataTable agentlicenses;
    public System.Data.DataTable standardlicense;
    public System.Data.DataTable apikeys;
    public bool standardused;
    public int activeagents;
    public bool agenttrial;
    public string agenttrialvalidto;
    public int trialleft;
    public LS.Enums.SiteMode siteMode;
    /// <summary>
    /// Read from the cache when the page is constructed, before Page_Load runs; it is not among the
    /// fields that Load fills.
    /// </summary>
    public LS.License license = ((LS.License)(LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.LicenseFile)));

    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, System.EventArgs e) {
        // Comes before Load so the Administrator check runs before any data is gathered.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Administrator);
        // Each field is passed by ref so Load can assign it directly, and the argument order must
        // match Load's parameter order.
        LS.CF.Default.Load(ref this.Dsservices, ref this.LicenseEdition, ref this.LicenseStatus, ref this.Serviceversion, ref this.Validuntil, ref this.Webversion, ref this.Updates, ref this.agentlicenses, ref this.standardlicense, ref this.standardused, ref this.apikeys, ref this.activeagents, ref this.agenttrial, ref this.agenttrialvalidto, ref this.trialleft, ref this.siteMode);
    }
}
