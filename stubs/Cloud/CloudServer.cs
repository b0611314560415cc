// Stand-in for the vendor cloud, which can't be had here: an HTTP listener on 127.0.0.1 that keeps
// the installations scan servers register with it and the FQDN each sync server reports.
//   GET  /configuration?server=S  -> "Completed" or "IdNotFound", then a line naming the sync server
//   POST /installation?server=S   -> registers S with the details in the body; the first is the sync server
//   POST /fqdn?server=S           -> stores the FQDN in the body for S
// The scanning service reaches it through its appSetting "CloudUrl".
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Cloud
{
    public sealed class CloudServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private string _syncServer;

        public CloudServer(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Installation details by server name.</summary>
        public ConcurrentDictionary<string, string> Installations { get; } = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>FQDNs by server name.</summary>
        public ConcurrentDictionary<string, string> Fqdns { get; } = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static void Main(string[] args)
        {
            using (new CloudServer(args.Length > 0 ? int.Parse(args[0]) : 9532))
            {
                Console.WriteLine("Cloud stand-in listening; Ctrl+C stops it.");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                using (var response = context.Response)
                {
                    var request = context.Request;
                    var server = request.QueryString["server"];
                    string body;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    string answer = "";
                    switch (request.HttpMethod + " " + request.Url.AbsolutePath)
                    {
                        case "GET /configuration" when server != null:
                            answer = (Installations.ContainsKey(server) ? "Completed" : "IdNotFound") + "\n" + _syncServer;
                            break;
                        case "POST /installation" when server != null:
                            Installations[server] = body;
                            Interlocked.CompareExchange(ref _syncServer, server, null);
                            break;
                        case "POST /fqdn" when server != null && Installations.ContainsKey(server):
                            Fqdns[server] = body;
                            break;
                        default:
                            response.StatusCode = 400;
                            continue;
                    }
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        public void Dispose() => _listener.Close();
    }
}
