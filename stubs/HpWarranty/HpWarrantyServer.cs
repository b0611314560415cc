// Stand-in for HP's warranty API, which can't be had here: an HTTP listener on 127.0.0.1 that answers
// warranty look-ups from a data file, with one "serial TAB service type TAB start TAB end" line per warranty
// (dates yyyy-MM-dd), read afresh on each request.
//   POST /warranty  (basic authentication with the API key and secret; one "serial TAB sku" line per device)
//        -> the data file's lines for those serials; 401 for another key or secret; 429 once the quota of
//           requests is used up
// The scanning service reaches it through its appSetting "HpWarrantyApiUrl".
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace HpWarranty
{
    public sealed class HpWarrantyServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _dataFile;
        private readonly string _credentials;
        private readonly int _quota;
        private int _requests;

        public HpWarrantyServer(int port, string dataFile, string key, string secret, int quota = int.MaxValue)
        {
            _dataFile = dataFile;
            _credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(key + ":" + secret));
            _quota = quota;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The look-up requests received.</summary>
        public int Requests => _requests;

        public static void Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("HpWarranty.exe port datafile key secret [quota]");
                return;
            }
            using (new HpWarrantyServer(int.Parse(args[0]), args[1], args[2], args[3], args.Length > 4 ? int.Parse(args[4]) : int.MaxValue))
            {
                Console.WriteLine("HP warranty API stand-in listening; Ctrl+C stops it.");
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
                    string body;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    string answer;
                    if (request.HttpMethod != "POST" || request.Url.AbsolutePath != "/warranty")
                    {
                        response.StatusCode = 404;
                        answer = "Unknown request";
                    }
                    else if (Interlocked.Increment(ref _requests) > _quota)
                    {
                        response.StatusCode = 429;
                        answer = "Quota of " + _quota + " requests exceeded";
                    }
                    else if (request.Headers["Authorization"] != "Basic " + _credentials)
                    {
                        response.StatusCode = 401;
                        answer = "Invalid API key or secret";
                    }
                    else
                    {
                        var serials = body.Split('\n').Select(line => line.Split('\t')[0]).ToList();
                        var warranties = File.Exists(_dataFile) ? File.ReadAllLines(_dataFile) : new string[0];
                        answer = string.Join("\n", warranties.Where(line => serials.Contains(line.Split('\t')[0], StringComparer.OrdinalIgnoreCase)));
                    }
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        public void Dispose() => _listener.Close();
    }
}
