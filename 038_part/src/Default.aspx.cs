/*
 * Backs a configuration page: on each load it checks the current user against the
 * ModifyConfiguration permission, then passes sixteen of its public fields by reference to
 * CF.Default.Load. The license field is read from the cache when the page object is constructed,
 * before Page_Load runs.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using LS;
using LS.Controllers;
using LS.Enums;

[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Class complexity is outside the scope of the checks applied")]
public class Configuration_Default : NoViewStatePage
{
	protected void Page_Load(object sender, EventArgs e)
	{
		LS.User.Current().CheckRoleRedirect(Permission.ModifyConfiguration);
		// Each argument is a ref to a field of this page, so anything the call assigns lands
		// directly in these fields.
		CF.Default.Load(ref this.Dsservices, ref this.LicenseEdition, ref this.LicenseStatus, ref this.Serviceversion, ref this.Validuntil, ref this.Webversion, ref this.Updates, ref this.agentlicenses, ref this.standardlicense, ref this.standardused, ref this.apikeys, ref this.activeagents, ref this.agenttrial, ref this.agenttrialvalidto, ref this.trialleft, ref this.siteMode);
	}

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

	public SiteMode siteMode;

	/// <summary>
	/// The cast throws if the cached item is not a License, while a null cache entry stays null, so
	/// code reading this field must allow for null.
	/// </summary>
	public License license = (License)CacheController.GetFromCache(CacheItem.LicenseData);
}
