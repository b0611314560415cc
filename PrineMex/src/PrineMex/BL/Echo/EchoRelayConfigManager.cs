using System;
using System.Configuration;
using System.Net;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Echo;
using PrineMex.IBL.Echo;
using PrineMex.Logging;
using Ralvorix.EF.Toolkit;

namespace PrineMex.BL.Echo
{
    /// <summary>
    /// The echo relay settings (tsysEchoRelayConfig). Validation sends a fresh token to the relay at the
    /// appSetting "EchoRelayUrl"; the relay is valid when it echoes the token back.
    /// </summary>
    public class EchoRelayConfigManager : IEchoRelayConfigManager
    {
        public EchoRelayConfig GetEchoRelayConfig(IDbContext ctx, string serverName)
        {
            using (var table = DB.Instance.ExecuteDataset(ctx.Connection, "SELECT Enabled FROM tsysEchoRelayConfig WHERE LOWER(ServerName) = @ServerName",
                DB.Instance.NewDBParameter("@ServerName", serverName.ToLowerInvariant())))
            {
                return new EchoRelayConfig { ServerName = serverName, Enabled = table.Rows.Count > 0 && Convert.ToBoolean(table.Rows[0]["Enabled"]) };
            }
        }

        public void RequestRelayValidation(IDbContext ctx, bool manual)
        {
            var server = CacheRegistry.Instance.ThisServer;
            var relayUrl = ConfigurationManager.AppSettings["EchoRelayUrl"];
            string status;
            if (string.IsNullOrEmpty(relayUrl))
            {
                status = "No echo relay address configured";
            }
            else
            {
                var token = Guid.NewGuid().ToString("N");
                try
                {
                    using (var client = new WebClient())
                    {
                        var echo = client.UploadString(new Uri(new Uri(relayUrl), "validate?server=" + Uri.EscapeDataString(server) + "&manual=" + manual), token);
                        status = echo == token ? "Valid" : "Invalid answer from the echo relay";
                    }
                }
                catch (WebException ex)
                {
                    status = "Echo relay not reached: " + ex.Message;
                }
            }
            Logger.LogSection(LogSection.Global, LogLevel.Info, $"Echo relay validation for {server}: {status}.");
            DB.Instance.ExecuteNonQuery(ctx.Connection, "UPDATE tsysEchoRelayConfig SET ValidationStatus = @Status, LastValidation = GETDATE() WHERE LOWER(ServerName) = @ServerName",
                DB.Instance.NewDBParameter("@Status", status), DB.Instance.NewDBParameter("@ServerName", server.ToLowerInvariant()));
        }
    }
}
