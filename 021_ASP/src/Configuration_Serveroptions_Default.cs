using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.UI.WebControls;
using LS;
using LS.Models;
using Ralvorix.FeatureToggles;

public class Configuration_Serveroptions_Default : LS.NoViewStatePage
{
    /// <summary>
    /// Field names matter here: Settings pairs each CheckBox and TextBox field with the
    /// tsysASServers column of the same name, so renaming a field changes the column it loads and
    /// saves.
    /// </summary>
    protected CheckBox MAKEACTIVE;
    protected CheckBox MAKEACTIVEINDIRECT;
    protected CheckBox NACOMP;
    protected TextBox NACOMPDAYS;
    protected CheckBox DELCOMP;
    protected TextBox DELCOMPDAYS;
    protected CheckBox NonActiveAssetRadarComp;
    protected TextBox NonActiveAssetRadarCompDays;
    protected CheckBox DelAssetRadarComp;
    protected TextBox DelAssetRadarDays;
    protected CheckBox NonActiveAssetRadarCompUnknownOnly;
    protected TextBox NonActiveAssetRadarCompUnknownOnlyDays;
    protected CheckBox DelAssetRadarCompUnknownOnly;
    protected TextBox DelAssetRadarCompUnknownOnlyDays;
    protected CheckBox RMADCOMP;
    protected CheckBox NAADCOMP;
    protected CheckBox RMDICOMP;
    protected CheckBox NADICOMP;
    protected CheckBox DELSCCMCOMP;
    protected TextBox DELSCCMCOMPDAYS;
    protected CheckBox RMADUSER;
    protected CheckBox RMDIUSER;
    protected CheckBox RemoveNotFoundAdGroups;
    protected CheckBox RemoveNotFoundAzureAdUsers;
    protected CheckBox RemoveDisabledAzureAdUsers;
    protected CheckBox RemoveNotFoundAzureAdGroups;
    protected CheckBox DELHIST;
    protected TextBox DELHISTDAYS;
    protected TextBox DELEVENTDAYS;
    protected TextBox DELSYSLOGDAYS;
    protected TextBox DELLOGONINFO;
    protected TextBox DELUptimeDays;
    protected TextBox DELDEPLOYMENTLOGDAYS;
    protected TextBox delconfigurationlogdays;
    protected TextBox delloginlogdays;
    protected TextBox delPerformanceCounterDays;
    protected TextBox delWindowsClusterLogsDays;
    protected TextBox delHyperVLogsDays;
    protected TextBox DelAssetRadarLogDays;
    protected TextBox DelLapsDays;
    protected TextBox UniTableCleanupDays;
    protected CheckBox CleanSoftwareUnis;
    protected CheckBox CleanAssetServiceUnis;
    protected CheckBox CleanBootConfigurationUnis;
    protected CheckBox CleanExtendedDisplayUnis;
    protected CheckBox CleanFeatureUnis;
    protected CheckBox CleanGroupUnis;
    protected CheckBox CleanQuickFixEngineeringUnis;
    protected CheckBox CleanShareUnis;
    protected CheckBox CleanAutorunUnis;
    protected CheckBox CleanDriverUnis;
    protected TextBox IomtCleanupDays;
    protected CheckBox KEEPSCANLOGS;
    protected CheckBox DELETESCANLOGS;
    protected TextBox KEEPSCANLOGSDAYS;
    protected CheckBox enableProxy;
    protected TextBox proxyName;
    protected TextBox proxyPort;
    protected TextBox ProxyTimeout;
    protected CheckBox enableProxyAuth;
    protected TextBox proxyLogin;
    protected TextBox proxyPassword;
    protected Literal proxyhash;
    protected TextBox proxyDomain;
    protected CheckBox chkscanevwarning;
    protected CheckBox chkscanevinformation;
    protected CheckBox chkscanevsuccess;
    protected CheckBox chkscanevfailure;
    protected TextBox Listenport;
    protected TextBox ConcurrentThreads;
    protected TextBox IPscanThreads;
    protected TextBox MaxDeploymentThreads;
    protected CheckBox UseFileEncryption;
    protected TextBox NumberOfDevicesToSetInterfaceAsUplink;
    protected CheckBox renamedComputerDetection;
    protected CheckBox renamedComputerDetectionWithoutMac;
    protected CheckBox fallbackScanning;

    /// <summary>
    /// Stays empty when no scan server exists.
    /// </summary>
    public string ServerName = "";

    /// <summary>
    /// Every scan server. Save checks how many there are before it writes the shared
    /// UseFileEncryption flag.
    /// </summary>
    public List<ScanServer> Servers;

    public bool MigrateToNetworkDiscovery;

    public bool HasCloudConfiguration;

    public LS.Enums.BlockInOnPrem BlockInOnPrem;

    public List<WarrantyApiKey> WarrantyAPiKeys;

    /// <summary>The per-server settings: each check box and text box is the tsysASServers column of its name.</summary>
    private static readonly FieldInfo[] Settings = typeof(Configuration_Serveroptions_Default)
        .GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
        .Where(f => (f.FieldType == typeof(CheckBox) || f.FieldType == typeof(TextBox)) && f.Name != "proxyPassword" && f.Name != "UseFileEncryption")
        .ToArray();

    /// <summary>
    /// Only these three text boxes are stored as trimmed text. Every other TextBox in Settings is
    /// saved through int.Parse, so it must post a whole number.
    /// </summary>
    private static readonly string[] TextSettings = { "proxyName", "proxyLogin", "proxyDomain" };

    /// <summary>
    /// Loads the server list and picks a server. A POST saves and ends the response, and any other
    /// request fills the form. Only a configuration role gets past the first line.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Enums.Permission.Configuration);
        Servers = ScanServer.GetAll();
        // The ?server= match ignores case. A missing or unknown name falls back to the first
        // server, and there is no server when the list is empty.
        var server = Servers.FirstOrDefault(s => string.Equals(s.ServerName, Request.QueryString["server"], StringComparison.OrdinalIgnoreCase)) ?? Servers.FirstOrDefault();
        ServerName = server?.ServerName ?? "";
        // Holds only when the toggle is on and tsysConfig holds a non-null
        // MigrateToNetworkDiscovery value.
        MigrateToNetworkDiscovery = FeatureTogglesProvider.IsMigrateToCloudEnabled && !(DB.ExecuteScalar("SELECT MigrateToNetworkDiscovery FROM tsysConfig") is null or DBNull);
        // This installation has no cloud configuration, so no cleanup is managed in the cloud.
        HasCloudConfiguration = false;
        // Nothing is blocked in the on-premises view.
        BlockInOnPrem = LS.Enums.BlockInOnPrem.None;
        WarrantyAPiKeys = WarrantyApiKey.GetAll();
        // Mono names the controls under the two masters ctl00_ctl00_MainContent_MainContent_X; the page's script looks for MainContent_MainContent_X.
        Response.Filter = new ReplacingFilter(Response.Filter, "ctl00_ctl00_MainContent_MainContent_", "MainContent_MainContent_");
        // On a POST the form is not filled; Save writes the posted values and ends the response.
        if (Request.HttpMethod == "POST")
        {
            Save();
        }
        else if (server != null)
        {
            // Fill reads Rows[0] for ServerName, so it runs only when a server row exists.
            Fill();
        }
    }

    /// <summary>
    /// Tells whether the page drew a setting's input. The toggles mirror the ones the page checks
    /// before it shows each input. Any name not listed counts as drawn.
    /// </summary>
    private bool Rendered(string name)
    {
        switch (name)
        {
            case "RemoveNotFoundAdGroups": return FeatureTogglesProvider.IsAdGroupsCleanupEnabled;
            case "RemoveNotFoundAzureAdUsers":
            case "RemoveDisabledAzureAdUsers": return FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled;
            // This setting needs both toggles: Azure AD scanning through Microsoft Graph and AD
            // group cleanup.
            case "RemoveNotFoundAzureAdGroups": return FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled && FeatureTogglesProvider.IsAdGroupsCleanupEnabled;
            case "DelLapsDays": return FeatureTogglesProvider.IsLapsEnabled;
            default: return true;
        }
    }

    /// <summary>
    /// Copies the selected server's row into the controls, then reads the global file-encryption
    /// flag and checks the proxy password hash.
    /// </summary>
    private void Fill()
    {
        // SELECT * must return a column for every name in Settings and for ProxyPasswordHash,
        // because the DataRow indexer throws on a missing column.
        var row = DB.ExecuteDataset("SELECT * FROM tsysASServers WHERE Servername = @server", DB.NewDBParameter("@server", ServerName)).Rows[0];
        foreach (var field in Settings)
        {
            var value = row[field.Name];
            // A NULL bit shows as unchecked. Text boxes show NULL as empty, because
            // Convert.ToString turns DBNull into an empty string.
            if (field.GetValue(this) is CheckBox box) box.Checked = value != DBNull.Value && Convert.ToBoolean(value);
            else ((TextBox)field.GetValue(this)).Text = Convert.ToString(value);
        }
        // UseFileEncryption lives in tsysConfig, so it is one value shared by all servers and not
        // a per-server column.
        UseFileEncryption.Checked = Convert.ToBoolean(DB.ExecuteScalar("SELECT UseFileEncryption FROM tsysConfig"));
        var hash = Convert.ToString(row["ProxyPasswordHash"]);
        // An empty hash means no password is stored. A hash that differs from this site's KeyHash
        // means the stored password was encoded with another key.
        if (hash != "" && hash != new Ralvorix.Security.CredentialEncryption().KeyHash)
        {
            proxyhash.Text = "<span class=\"rred\">Proxy server password and website hashes don't match</span>";
        }
    }

    /// <summary>Saves the posted settings of ?server=. Settings the page didn't draw, or the browser didn't post (disabled inputs), keep their value; so does an empty or masked password.</summary>
    private void Save()
    {
        // Saves the server named in the query string, not the ServerName that Page_Load resolved
        // with its fallback.
        var name = Request.QueryString["server"];
        var columns = new List<string>();
        var parameters = new List<DbParameter> { DB.NewDBParameter("@server", name) };
        // Settings the page did not draw are skipped. Otherwise their check boxes, which are never
        // posted, would be saved as 0.
        foreach (var field in Settings.Where(f => Rendered(f.Name)))
        {
            object value;
            if (field.GetValue(this) is CheckBox box)
            {
                // Browsers post a check box only when it is ticked, so an absent key stores 0.
                value = Request.Form[box.UniqueID] != null ? 1 : 0;
            }
            else
            {
                var text = Request.Form[((TextBox)field.GetValue(this)).UniqueID];
                // A text box that was not posted is left out of the UPDATE and keeps its stored
                // value.
                if (text == null) continue;
                if (TextSettings.Contains(field.Name))
                {
                    value = text.Trim();
                }
                else
                {
                    // An empty, non-numeric or out-of-range value throws here, before the UPDATE,
                    // so nothing from this post is saved.
                    value = int.Parse(text);
                }
            }
            // Column and parameter names come from field names, never from the form. Only the
            // values come from the request.
            columns.Add(field.Name + " = @" + field.Name);
            parameters.Add(DB.NewDBParameter("@" + field.Name, value));
        }
        var password = Request.Form[proxyPassword.UniqueID];
        // An empty password, or the five-asterisk mask the form shows, leaves the stored password
        // and hash untouched.
        if (!string.IsNullOrEmpty(password) && password != "*****")
        {
            // The password and its hash are written together, so the stored hash always belongs to
            // the encoding that produced the stored password.
            columns.Add("ProxyPassword = @ProxyPassword, ProxyPasswordHash = @ProxyPasswordHash");
            var encrypted = new Ralvorix.Security.CredentialEncryption().EncodePassword(password);
            parameters.Add(DB.NewDBParameter("@ProxyPassword", encrypted.Encrypted));
            parameters.Add(DB.NewDBParameter("@ProxyPasswordHash", encrypted.Hash));
        }
        // One UPDATE writes every collected column. A server name that matches no row changes
        // nothing.
        DB.ExecuteNonQuery("UPDATE tsysASServers SET " + string.Join(", ", columns) + " WHERE Servername = @server", parameters.ToArray());
        // The shared file-encryption flag is written only when more than one scan server exists.
        if (Servers.Count > 1)
        {
            DB.ExecuteNonQuery("UPDATE tsysConfig SET UseFileEncryption = @on", DB.NewDBParameter("@on", Request.Form[UseFileEncryption.UniqueID] != null ? 1 : 0));
        }
        // The response ends here, so a save returns an empty body and no page is rendered.
        Response.End();
    }

    /// <summary>Replaces one text by another in everything the page writes, executed pages included.</summary>
    private class ReplacingFilter : MemoryStream
    {
        /// <summary>
        /// The real response stream. The filter buffers all output in memory and writes it to this
        /// stream only when the filter is closed.
        /// </summary>
        private readonly Stream _output;
        private readonly string _from;
        private readonly string _to;

        public ReplacingFilter(Stream output, string from, string to)
        {
            _output = output;
            _from = from;
            _to = to;
        }

        public override void Close()
        {
            // The replacement runs over the whole buffered text at once, so a prefix split across
            // two writes is still found. The output is assumed to be UTF-8.
            var text = Encoding.UTF8.GetString(ToArray()).Replace(_from, _to);
            var bytes = Encoding.UTF8.GetBytes(text);
            // An empty page writes nothing, but the underlying stream is still closed, before this
            // buffer is released.
            if (bytes.Length > 0) _output.Write(bytes, 0, bytes.Length);
            _output.Close();
            base.Close();
        }
    }
}
