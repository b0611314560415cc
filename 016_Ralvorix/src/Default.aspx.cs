/*
 * Shows service, license and agent details on a configuration page. On load, the current user is
 * checked for the Configuration permission, then one call fills the sixteen public fields below.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using LS.Data.SqlServer;

namespace Ralvorix
{
    public partial class Configuration_Default : LS.NoViewStatePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Configuration);
            // The fields go by reference, so a single call can fill them all. Until it returns
            // they hold their defaults: null, 0, false or the enum's zero value.
            LS.CF.Default.Load(ref Dsservices, ref LicenseEdition, ref LicenseStatus, ref Serviceversion, ref Validuntil, ref Webversion, ref Updates, ref agentlicenses, ref standardlicense, ref standardused, ref apikeys, ref activeagents, ref agenttrial, ref agenttrialvalidto, ref trialleft, ref siteMode);

        }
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
        public Boolean standardused;
        public Int32 activeagents;
        public Boolean agenttrial;
        public String agenttrialvalidto;
        public Int32 trialleft;
        public LS.Enums.SiteMode siteMode;
        /// <summary>
        /// Read from the cache when the page object is built, so before Page_Load and its
        /// permission check. The cast throws if the cached item is another type, but gives null if
        /// nothing is cached.
        /// </summary>
        public LS.License license = (LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.licensedata);
    }
}
