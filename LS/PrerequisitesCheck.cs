using System;
using System.Web;
using LS.Models.Prerequisites;

namespace LS
{
    /// <summary>Prerequisites/PrerequisitesCheck.aspx: turns a server task on (after its dialog) or off on one scan server.</summary>
    public class PrerequisitesCheck : ActionPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The permission check comes before any request parameter is read.
            User.Current().CheckRoleRedirect(Enums.Permission.Configuration);
            if (Request.Params["type"] != ((int)PrerequisiteType.ActiveDiscovery).ToString()) Reply(true, "Unknown prerequisite type.");
            // A servername in the query string takes precedence over the posted one.
            var server = Request.QueryString["servername"] ?? PostedServerName();
            // Disabling happens before the scan server existence check below.
            if (Request.Params["action"] == "disable")
            {
                SetPerformer("EnableAssetRecognition", server, false);
                Reply(false, "");
            }
            if (Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tsysASServers WHERE Servername = @server", DB.NewDBParameter("@server", server))) == 0)
                Reply(true, "Unknown scan server.");
            // The load request only returns the dialog form and changes nothing; the next request
            // enables the task.
            if (Request.QueryString["isLoad"] == "true")
            {
                // The server name comes from the request, so it is HTML-encoded.
                Response.Write("<form id=\"prerequisitesfrm\"><p>" + HttpUtility.HtmlEncode(server) +
                    " will perform credential-free device recognition; the scan server that performs it now stops.</p></form>");
                return;
            }
            SetPerformer("EnableAssetRecognition", server, true);
            Reply(false, "");
        }
    }
}
