/*
 * Supplies the API listen port as a configuration value. The provider uses the ApiListenPort
 * setting when it is a valid port, and otherwise looks up this machine's row in the server table,
 * falling back to 9524 on any failure. The source only creates a new provider each time Build is
 * called.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

using PrineMex.DL.Infrastructure;
using PrineMex.Utilities;

using Microsoft.Extensions.Configuration;

namespace PrineMex.Config
{
   public class SqlConfigurationProvider : ConfigurationProvider
   {
      public SqlConfigurationProvider()
      {
      }

      public override void Load()
      {
         int? settingPort = ConfigurationReader.GetNullableIntSetting("ApiListenPort", null);

         // Only values from 1 to 65535 are accepted; a missing setting, 0 or 70000 all fall
         // through to the database lookup.
         int port = (settingPort is >0 and <=65535) ? settingPort.Value : LoadListenPortFromDb();

         // Publishes the port under RalvorixApis:ListenPort for the rest of configuration to read.
         Data["RalvorixApis:ListenPort"] = port.ToString();
      }

      private static int LoadListenPortFromDb()
      {
         int defaultPort = 9524;
         try
         {
            // This flag is set on the shared DB instance before connecting, so it stays set for
            // later users of that instance.
            DB.Instance.IsSqlServer = true;
            SqlConnectionStringBuilder sqlBuilder = new(ConfigurationManager.ConnectionStrings["ralvorix"].ConnectionString) { ConnectTimeout = 10 };

            IDbConnection connection = DB.Instance.NewDbConnection(sqlBuilder.ConnectionString);
            DB.Instance.OpenConn(connection);
            try
            {
               using var serverRows = DB.Instance.ExecuteDataset(connection, "SELECT * FROM tsysASServers WHERE LOWER(servername) = @ScanServer", DB.Instance.NewDBParameter("@ScanServer", Environment.MachineName.ToLowerInvariant()));
               // If no row matches the lowercased machine name, Rows[0] throws and the outer catch
               // returns the default port.
               return Convert.ToInt32(serverRows.Rows[0]["Listenport"]);
            }
            finally
            {
               DB.Instance.CloseConn(connection);
            }
         }
         catch
         {
            return defaultPort;
         }
      }
   }

   public class SqlConfigurationSource : IConfigurationSource
   {
      public SqlConfigurationSource()
      {
      }

      public IConfigurationProvider Build(IConfigurationBuilder builder)
      {
         return new SqlConfigurationProvider();
      }
   }
}
