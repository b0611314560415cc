using System;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain;
using Ralvorix.EF.Toolkit;

namespace PrineMex.BL
{
    public class AsServerRepository
    {
        /// <summary>The scan server's options (tsysASServers); a server without a row has the defaults.</summary>
        public AsServer GetAsServerByName(string serverName, IDbContext ctx)
        {
            using (var table = DB.Instance.ExecuteDataset(ctx.Connection, "SELECT Servername, NumberOfDevicesToSetInterfaceAsUplink FROM tsysASServers WHERE LOWER(Servername) = @Servername",
                DB.Instance.NewDBParameter("@Servername", serverName.ToLowerInvariant())))
            {
                if (table.Rows.Count == 0)
                    return new AsServer { Servername = serverName };
                return new AsServer { Servername = (string)table.Rows[0]["Servername"], NumberOfDevicesToSetInterfaceAsUplink = Convert.ToInt32(table.Rows[0]["NumberOfDevicesToSetInterfaceAsUplink"]) };
            }
        }
    }
}
