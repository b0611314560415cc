// Stand-in for IIS: serves the web console from Web/ through ASP.NET's ApplicationHost and an
// HttpListener on 127.0.0.1. Windows sign-in is not rebuilt: the user name of an HTTP Basic
// Authorization header (no password is checked) reaches ASP.NET as LOGON_USER / AUTH_USER; a request
// without that header gets 401 with WWW-Authenticate: Basic, as IIS challenges a browser.
// Usage: mono WebHost.exe [port] [site root]
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var settings = ConfigurationManager.AppSettings;
            var port = args.Length > 0 ? int.Parse(args[0]) : int.Parse(settings["Port"]);
            var root = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings["SiteRoot"]);
            var prefix = "http://" + settings["Address"] + ":" + port + "/";
            var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Path.GetFullPath(root));
            host.Start(prefix);
            Console.WriteLine("Serving " + Path.GetFullPath(root) + " at " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>Lives in the site's application domain and hands each request to ASP.NET.</summary>
    public class Host : MarshalByRefObject
    {
        private HttpListener _listener;

        public override object InitializeLifetimeService() => null;

        public void Start(string prefix)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    var context = _listener.GetContext();
                    if (context.Request.Headers["Authorization"] == null)
                    {
                        context.Response.StatusCode = 401;
                        context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Program\"");
                        context.Response.Close();
                        continue;
                    }
                    ThreadPool.QueueUserWorkItem(_ => HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context)));
                }
            }) { IsBackground = true }.Start();
        }
    }
}
