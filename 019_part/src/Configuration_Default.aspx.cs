/*
 * Gates a configuration page on the WorkWithConfig permission, then fills its public fields
 * (services, license edition and status, versions, agent and API key tables, trial details, site
 * mode) through a single call that writes into them by reference. The cached license is read
 * separately when the page object is created.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;
using LS.Controllers;
using LS.Controls;

public partial class Configuration_Default : LS.NoViewStatePage
{
    #region Local variables
    public LS.Enums.LicenseType LicenseEdition;
    public LS.LicenseStatus LicenseStatus;
    public string Validuntil;
    public DataTable Dsservices;

    public string Serviceversion;
    public bool Updates;
    public string Webversion;

    public DataTable agentlicenses;
    public DataTable standardlicense;
    public DataTable apikeys;

    /// <summary>
    /// Read from the cache when the page instance is built, not in Page_Load, and not filled by the
    /// Load call; the cast throws if the cached item is not a License.
    /// </summary>
    public LS.License license = (LS.License)CacheController.GetFromCache(LS.Enums.CacheItem.License);

    public bool standardused;

    public int activeagents;

    public bool agenttrial;
    public string agenttrialvalidto;
    public int trialleft;

    public LS.Enums.SiteMode siteMode;
    #endregion

    #region Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before the data load.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.WorkWithConfig);
        // Arguments bind by position, and several share a type (four strings, four DataTables), so
        // swapping two of them still compiles but fills the wrong fields.
        LS.CF.Default.Load(
            ref Dsservices,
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
            ref this.activeagents,
            ref this.agenttrial,
            ref this.agenttrialvalidto,
            ref this.trialleft,
            ref this.siteMode
            );

    }
    #endregion
}
