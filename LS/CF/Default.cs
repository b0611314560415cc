using System;
using System.Configuration;
using System.Data;
using System.Linq;
using LS.Controllers;
using LS.Enums;

namespace LS.CF
{
    /// <summary>The configuration overview: scanning services, licence, versions, agent licences and API keys.</summary>
    public static class Default
    {
        /// <summary>
        /// Fills every output from the cached licence and the database. The trial outputs are
        /// always false, empty or zero, and the site mode is always on-premises.
        /// </summary>
        public static void Load(ref DataTable dsservices, ref LicenseType licenseEdition, ref LicenseStatus licenseStatus, ref string serviceversion,
            ref string validuntil, ref string webversion, ref bool updates, ref DataTable agentlicenses, ref DataTable standardlicense,
            ref bool standardused, ref DataTable apikeys, ref int activeagents, ref bool agenttrial, ref string agenttrialvalidto,
            ref int trialleft, ref SiteMode siteMode)
        {
            // If the cache returns null, the reads of Edition and Status below throw.
            var license = (License)CacheController.GetFromCache(CacheItem.License);
            dsservices = DB.ExecuteDataset("SELECT Servername, Version, Listenport FROM tsysASServers ORDER BY Servername");
            licenseEdition = license.Edition;
            licenseStatus = license.Status;
            // Versions are compared as numbers, so "10.0" ranks above "9.5" where string order
            // would not. Unparsable versions count as 0.0 and rank last. No servers gives "".
            serviceversion = dsservices.Rows.Cast<DataRow>().Select(row => Convert.ToString(row["Version"]))
                .OrderByDescending(version => Version.TryParse(version, out var parsed) ? parsed : new Version()).FirstOrDefault() ?? "";
            // The licence check accepts no key, so there is no validity date, trial or agent trial.
            validuntil = "";
            webversion = General.GetWebversion(true);
            updates = ConfigurationManager.AppSettings["Updates"] == "true";
            agentlicenses = DB.ExecuteDataset("SELECT LicenseKey, Agents FROM tblAgentLicenses");
            standardlicense = DB.ExecuteDataset("SELECT LicenseKey FROM tblLicense");
            standardused = license.Status == LicenseStatus.ValidKey && license.Edition == LicenseType.Standard;
            apikeys = DB.ExecuteDataset("SELECT Name FROM tblApiKeys ORDER BY Name");
            // Only web users with an AgentID above zero are counted as active agents.
            activeagents = Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tblWebUsers WHERE AgentID > 0"));
            agenttrial = false;
            agenttrialvalidto = "";
            trialleft = 0;
            siteMode = SiteMode.OnPremises;
        }
    }
}
