/*
 * Serves a configuration page: the license is read from the cache when the page object is built,
 * then on load a permission check runs before one loader call fills the public fields by
 * reference.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Data;
using LS;
using Ralvorix;

public partial class Configuration_Default : LS.NoViewStatePage
{
    #region Enumerations & Constants

    #endregion

    #region Properties

    /// <summary>
    /// Hides the base Profile with a typed view; the cast throws InvalidCastException if the
    /// context profile is another type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)base.Context.Profile;
        }
    }

    /// <summary>
    /// Same typed cast as Profile, applied to the application instance.
    /// </summary>
    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)base.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// Set at construction, before Page_Load runs; a null cache entry leaves this null.
    /// </summary>
    public License license = (License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);

    #endregion

    #region Methods

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Configuration_Settings);

        // Every field goes by ref, so Load can overwrite each one, including the false defaults
        // declared below.
        LS.CF.Default.Load(ref Dsservices,ref LicenseEdition, ref LicenseStatus, ref Serviceversion, ref  Validuntil, ref Webversion, ref Updates, ref  agentlicenses, ref  standardlicense, ref  standardused, ref  apikeys, ref  activeagents, ref  agenttrial, ref  agenttrialvalidto,
                       ref trialleft, ref siteMode);
    }
    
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
    public bool standardused = false;
    public int activeagents;
    public bool agenttrial = false;
    public string agenttrialvalidto;
    public int trialleft;
    public LS.Enums.SiteMode siteMode;

    #endregion
}
