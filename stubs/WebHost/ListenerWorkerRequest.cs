// Part of the IIS stand-in: passes one HttpListener request to ASP.NET and its answer back.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    internal class ListenerWorkerRequest : HttpWorkerRequest
    {
        private readonly HttpListenerContext _context;
        private readonly byte[] _body;
        private readonly MemoryStream _output = new MemoryStream();
        private readonly string _user;
        private bool _ended;

        public ListenerWorkerRequest(HttpListenerContext context)
        {
            _context = context;
            using (var body = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(body);
                _body = body.ToArray();
            }
            _user = BasicUser(context.Request.Headers["Authorization"]);
        }

        private static string BasicUser(string header)
        {
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return "";
            try
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                var colon = pair.IndexOf(':');
                return colon < 0 ? pair : pair.Substring(0, colon);
            }
            catch (FormatException)
            {
                return "";
            }
        }

        private HttpListenerRequest Request => _context.Request;

        /// <summary>A folder's URL is served by its Default.aspx, as IIS's default document does.</summary>
        public override string GetUriPath()
        {
            var path = Uri.UnescapeDataString(Request.Url.AbsolutePath);
            return path.EndsWith("/") && path != "/" ? path + "Default.aspx" : path;
        }
        public override string GetQueryString() => Request.Url.Query.TrimStart('?');
        public override byte[] GetQueryStringRawBytes() => Encoding.UTF8.GetBytes(GetQueryString());
        public override string GetRawUrl() => Request.RawUrl;
        public override string GetHttpVerbName() => Request.HttpMethod;
        public override string GetHttpVersion() => "HTTP/" + Request.ProtocolVersion;
        public override string GetRemoteAddress() => Request.RemoteEndPoint.Address.ToString();
        public override int GetRemotePort() => Request.RemoteEndPoint.Port;
        public override string GetLocalAddress() => Request.LocalEndPoint.Address.ToString();
        public override int GetLocalPort() => Request.LocalEndPoint.Port;
        public override string GetServerName() => Request.Url.Host;
        public override string GetAppPath() => HttpRuntime.AppDomainAppVirtualPath;
        public override string GetAppPathTranslated() => HttpRuntime.AppDomainAppPath;
        public override string GetFilePath() => GetUriPath();
        public override string GetFilePathTranslated() => MapPath(GetFilePath());
        public override string GetPathInfo() => "";
        public override string MapPath(string virtualPath) =>
            Path.Combine(HttpRuntime.AppDomainAppPath, virtualPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));

        public override string GetServerVariable(string name)
        {
            switch (name)
            {
                case "LOGON_USER":
                case "AUTH_USER":
                case "REMOTE_USER":
                    // The user comes from the Basic header with no password check, where IIS
                    // authenticates the user before setting these.
                    return _user;
                case "AUTH_TYPE":
                    return _user.Length > 0 ? "Basic" : "";
                case "HTTPS":
                    // Always off, even for a request over HTTPS, unlike IIS.
                    return "off";
                default:
                    return null;
            }
        }

        public override string GetKnownRequestHeader(int index) => Request.Headers[GetKnownRequestHeaderName(index)];
        public override string GetUnknownRequestHeader(string name) => Request.Headers[name];

        public override string[][] GetUnknownRequestHeaders()
        {
            var headers = new System.Collections.Generic.List<string[]>();
            foreach (string name in Request.Headers)
                if (GetKnownRequestHeaderIndex(name) < 0)
                    headers.Add(new[] { name, Request.Headers[name] });
            return headers.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() => _body;
        public override int GetPreloadedEntityBodyLength() => _body.Length;
        public override int GetTotalEntityBodyLength() => _body.Length;
        public override bool IsEntireEntityBodyIsPreloaded() => true;
        public override int ReadEntityBody(byte[] buffer, int size) => 0;

        public override void SendStatus(int statusCode, string statusDescription)
        {
            _context.Response.StatusCode = statusCode;
            _context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value) =>
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)) return;
            if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
                _context.Response.ContentType = value;
            else
                _context.Response.Headers.Add(name, value);
        }

        public override void SendResponseFromMemory(byte[] data, int length) => _output.Write(data, 0, length);

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var file = File.OpenRead(filename))
                SendResponseFromFile(file.SafeFileHandle.DangerousGetHandle(), offset, length);
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            using (var file = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(handle, false), FileAccess.Read))
            {
                file.Seek(offset, SeekOrigin.Begin);
                var buffer = new byte[length < 0 ? file.Length - offset : length];
                var read = file.Read(buffer, 0, buffer.Length);
                _output.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// Nothing is sent before EndOfRequest, which writes all buffered output with its length;
        /// IIS sends buffered output when it is flushed.
        /// </summary>
        public override void FlushResponse(bool finalFlush)
        {
        }

        public override void EndOfRequest()
        {
            if (_ended) return;
            _ended = true;
            try
            {
                _context.Response.ContentLength64 = _output.Length;
                _output.Position = 0;
                _output.CopyTo(_context.Response.OutputStream);
                _context.Response.OutputStream.Close();
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
            {
            }
        }
    }
}
