using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using Mono.Data.Sqlite;

namespace Program.Tests
{
    /// <summary>The web console served by the WebHost on a free port, over a fresh database file.</summary>
    public sealed class Site : IDisposable
    {
        public static readonly string Root = FindRoot();
        private readonly Process _host;
        private readonly HttpClient _client;
        public readonly string DatabaseFile;
        public readonly int Port;

        public Site()
        {
            DatabaseFile = Path.Combine(Path.GetTempPath(), "ralvorix-test-" + Guid.NewGuid().ToString("N") + ".db");
            var connectionString = "Data Source=" + DatabaseFile + ";Version=3";
            // The database file is prepared before WebHost starts and opens it.
            SqlServer.SqliteDialect.Prepare(connectionString);
            Port = FreePort();
            var start = new ProcessStartInfo("mono", "Web/bin/WebHost.exe " + Port + " Web")
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["RALVORIX_DB"] = DatabaseFile;
            _host = Process.Start(start);
            // Standard error is drained and discarded so a full pipe cannot block the host.
            _host.ErrorDataReceived += (s, e) => { };
            _host.BeginErrorReadLine();
            // Waits for the host's first output line before any request is sent.
            _host.StandardOutput.ReadLine();
            // Redirects are not followed, so tests see the redirect responses themselves.
            _client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri("http://127.0.0.1:" + Port + "/") };
        }

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Program.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Runs SQL against the site's database; returns the first column of the first row.</summary>
        public object Sql(string sql, params object[] values)
        {
            using (var connection = new SqliteConnection("Data Source=" + DatabaseFile + ";Version=3"))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                for (var i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>Adds a web user with the given permissions; returns its id.</summary>
        public int AddUser(string name, bool darkMode, params string[] permissions)
        {
            Sql("INSERT INTO tblWebUsers (Username, DarkMode) VALUES (@p0, @p1)", name, darkMode ? 1 : 0);
            // The id is looked up by name. If the name exists twice, ExecuteScalar returns the
            // first match.
            var id = Convert.ToInt32(Sql("SELECT WebUserID FROM tblWebUsers WHERE Username = @p0", name));
            foreach (var permission in permissions)
                Sql("INSERT INTO tblWebUserPermissions (WebUserID, Permission) VALUES (@p0, @p1)", id, permission);
            return id;
        }

        public HttpResponseMessage Get(string path, string user = null) => Send(new HttpRequestMessage(HttpMethod.Get, path), user);

        public HttpResponseMessage Post(string path, IDictionary<string, string> form, string user = null) =>
            Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = new FormUrlEncodedContent(form) }, user);

        public HttpResponseMessage Send(HttpRequestMessage request, string user)
        {
            // Basic auth with the user name and an empty password. A null user sends no header.
            if (user != null)
                request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":")));
            return _client.SendAsync(request).Result;
        }

        public static string Text(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;

        /// <summary>
        /// Runs page scripts in jsdom (Web/PageScript.js) after jQuery and jQuery UI: the script, then the page put
        /// into the dialog loader as a dialog loads a form; returns the value of the expression, evaluated last.
        /// </summary>
        public static string RunPageScript(string expression, string script = null, string page = null)
        {
            var files = new List<string>();
            // Only the texts given become files, script before page, in the order PageScript.js
            // takes its arguments.
            foreach (var (text, extension) in new[] { (script, ".js"), (page, ".html") })
            {
                if (text == null) continue;
                files.Add(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension));
                File.WriteAllText(files[files.Count - 1], text);
            }
            var start = new ProcessStartInfo("node", "tests/Program.Tests/Web/PageScript.js Web/lib " + string.Join(" ", files))
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (var node = Process.Start(start))
            {
                // The expression goes in on stdin. Closing it ends the input.
                node.StandardInput.Write(expression);
                node.StandardInput.Close();
                // Output is read to the end before WaitForExit so a full stdout pipe cannot stall
                // node. Trailing newlines are dropped.
                var output = node.StandardOutput.ReadToEnd().TrimEnd('\n');
                node.WaitForExit();
                files.ForEach(File.Delete);
                return output;
            }
        }

        public void Dispose()
        {
            _client.Dispose();
            // Kill only if the host is still running; it may have exited on its own.
            if (!_host.HasExited) _host.Kill();
            _host.WaitForExit();
            File.Delete(DatabaseFile);
        }
    }
}
