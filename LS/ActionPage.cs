using System.Web;
using System.Web.Script.Serialization;

namespace LS
{
    /// <summary>Base of the pages the console's scripts post actions to; replies go out as JSON text, which the scripts JSON.parse.</summary>
    public class ActionPage : NoViewStatePage
    {
        protected void Reply(bool error, string message) => Reply(new { Error = error, Emsg = message });

        protected void Reply(object answer)
        {
            Response.ContentType = "text/html";
            Response.Write(new JavaScriptSerializer().Serialize(answer));
            Response.End();
        }

        /// <summary>The posted server name; the scripts URL-encode it once more before posting.</summary>
        protected string PostedServerName() => HttpUtility.UrlDecode(Request.Form["servername"] ?? "");

        /// <summary>Makes <paramref name="server"/> the only scan server with <paramref name="column"/> set, or clears it there.</summary>
        protected static void SetPerformer(string column, string server, bool enable) =>
            DB.ExecuteNonQuery(enable
                    ? "UPDATE tsysASServers SET " + column + " = CASE WHEN Servername = @server THEN 1 ELSE 0 END"
                    : "UPDATE tsysASServers SET " + column + " = 0 WHERE Servername = @server",
                DB.NewDBParameter("@server", server));
    }
}
