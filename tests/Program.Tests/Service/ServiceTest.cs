using System;
using System.Configuration;
using System.IO;
using Microsoft.Extensions.DependencyInjection;
using PrineMex.DL.Infrastructure;
using PrineMex.Logging;

namespace Program.Tests.Service
{
    /// <summary>A fresh database file and the service's objects, built as its Program builds them.</summary>
    public abstract class ServiceTest : IDisposable
    {
        private readonly string _database = Path.Combine(Path.GetTempPath(), "svc-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly long _logStart;
        protected readonly ServiceProvider Services;

        protected ServiceTest()
        {
            // Set before BuildServices so the services built next use this test's own file.
            // Dispose clears it again.
            Environment.SetEnvironmentVariable("RALVORIX_DB", _database);
            // The log's length when the test starts, so Log() returns only what was written
            // afterwards. It is 0 when no log file exists yet.
            _logStart = File.Exists(Logger.LogFile) ? new FileInfo(Logger.LogFile).Length : 0;
            Services = PrineMex.Program.BuildServices();
        }

        protected T Get<T>() => Services.GetRequiredService<T>();

        protected static int Port(string setting) => new Uri(ConfigurationManager.AppSettings[setting]).Port;

        protected static object Sql(string sql, params object[] values)
        {
            using (var connection = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(connection);
                using (var command = DB.Instance.NewDbCommand(sql, connection))
                {
                    for (var i = 0; i < values.Length; i++)
                        command.Parameters.Add(DB.Instance.NewDBParameter("@p" + i, values[i]));
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>What the service logged since the test began.</summary>
        protected string Log()
        {
            // FileShare.ReadWrite lets the log be read while the logger still holds it open for
            // writing.
            using (var stream = new FileStream(Logger.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                stream.Position = _logStart;
                return reader.ReadToEnd();
            }
        }

        public void Dispose()
        {
            // The services are disposed first, then the variable is cleared and the file they used
            // is deleted.
            Services.Dispose();
            Environment.SetEnvironmentVariable("RALVORIX_DB", null);
            File.Delete(_database);
        }
    }
}
