// Stand-in for the echo relay server, which can't be had here: an HTTP listener on 127.0.0.1 that
// answers a validation request (POST /validate?server=...) by echoing the request body back.
// The scanning service reaches it through its appSetting "EchoRelayUrl".
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace EchoRelay
{
    public sealed class EchoRelayServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private int _validationRequests;

        public EchoRelayServer(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Validation requests answered so far.</summary>
        public int ValidationRequests => _validationRequests;

        public static void Main(string[] args)
        {
            using (new EchoRelayServer(args.Length > 0 ? int.Parse(args[0]) : 9531))
            {
                Console.WriteLine("Echo relay stand-in listening; Ctrl+C stops it.");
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
                    if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/validate" || string.IsNullOrEmpty(context.Request.QueryString["server"]))
                    {
                        response.StatusCode = 400;
                        continue;
                    }
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    Interlocked.Increment(ref _validationRequests);
                    var bytes = Encoding.UTF8.GetBytes(body);
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        public void Dispose() => _listener.Close();
    }
}
