using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using PrineMex.BL;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;
using PrineMex.Logging;

namespace PrineMex.Utilities.IpScanning
{
    public enum HttpProtocol
    {
        HTTP,
        HTTPS
    }

    /// <summary>A web server's answer on one port.</summary>
    public class HttpInfo
    {
        public HttpProtocol HttpProtocol { get; set; }
        public int StatusCode { get; set; }
        public string Server { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// Asks the web server of an open port for its start page (appSetting "HttpProbeTimeout", milliseconds, default 5000;
    /// certificates are not checked) and matches the answer to the HTTP signatures (tsysHttpSignatures).
    /// </summary>
    public static class HttpProbe
    {
        /// <summary>
        /// Adds the answer to <see cref="IScanningAsset.HttpData"/>, keeps the first page title and the server of each protocol,
        /// and gives true when <paramref name="found"/> or when a signature names the device's type (which the asset takes).
        /// </summary>
        public static async Task<bool> ProbeAsync(int port, HttpProtocol protocol, IScanningAsset asset, IScanConfig config, bool found)
        {
            // Throws InvalidCastException for any IScanningAsset that is not a ScanningAsset.
            var scanned = (ScanningAsset)asset;
            // The lock covers only the check. A port not listed as open skips the request and
            // passes found through.
            lock (scanned.OpenPorts)
                if (!scanned.OpenPorts.Contains(port))
                    return found;
            // The blocking request runs on a pool thread, so the caller's thread is not held while
            // it waits.
            var info = await Task.Run(() => Get(port, protocol, scanned.IpAddress));
            // Null means no HTTP answer at all, such as a connection failure or timeout. An error
            // status still gives info.
            if (info == null)
                return found;
            asset.HttpData.Add(info);
            Logger.LogSection(LogSection.SignatureTest, LogLevel.Debug, asset, $"{protocol} on port {port}: {info.StatusCode}, server \"{info.Server}\", title \"{info.Title}\"");
            // The first non-empty title wins across ports and protocols; an empty one leaves the
            // field open for a later probe.
            if (string.IsNullOrEmpty(scanned.HttpTitle)) scanned.HttpTitle = info.Title;
            if (protocol == HttpProtocol.HTTP && string.IsNullOrEmpty(scanned.HttpServer)) scanned.HttpServer = info.Server;
            if (protocol == HttpProtocol.HTTPS && string.IsNullOrEmpty(scanned.HttpsServer)) scanned.HttpsServer = info.Server;
            // Once a type is known, the signatures are not read; the answer is still recorded
            // above.
            if (found)
                return true;
            using (var signatures = DB.Instance.ExecuteDataset("SELECT Signature, AssetType FROM tsysHttpSignatures"))
            {
                // Takes the first row that matches, in the order the query returns rows, which has
                // no ORDER BY. The match is a case-insensitive substring of title and server
                // joined by a newline.
                var match = signatures.AsEnumerable().FirstOrDefault(s =>
                    (info.Title + "\n" + info.Server).IndexOf(Convert.ToString(s["Signature"]), StringComparison.OrdinalIgnoreCase) >= 0);
                if (match == null)
                    return false;
                scanned.AssetType = (AssetTypes)Convert.ToInt32(match["AssetType"]);
                Logger.LogSection(LogSection.SignatureTest, LogLevel.Debug, asset, $"HTTP signature \"{match["Signature"]}\" found: {scanned.AssetType}");
                return true;
            }
        }

        private static HttpInfo Get(int port, HttpProtocol protocol, string ip)
        {
            var request = (HttpWebRequest)WebRequest.Create($"{(protocol == HttpProtocol.HTTPS ? "https" : "http")}://{ip}:{port}/");
            // Timeout covers connecting and getting the response; ReadWriteTimeout covers reading
            // the body.
            request.Timeout = request.ReadWriteTimeout = ConfigurationReader.GetIntSetting("HttpProbeTimeout", 5000);
            request.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                response = (HttpWebResponse)ex.Response;
            }
            catch (WebException)
            {
                return null;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                // At most 65536 characters are read, so a title beyond that is not found.
                var body = new char[65536];
                var page = new string(body, 0, reader.ReadBlock(body, 0, body.Length));
                // The lazy match ends the title at the first closing tag; Singleline lets the
                // title span lines.
                var title = Regex.Match(page, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return new HttpInfo
                {
                    HttpProtocol = protocol,
                    StatusCode = (int)response.StatusCode,
                    Server = response.Headers["Server"] ?? string.Empty,
                    Title = title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value).Trim() : string.Empty
                };
            }
        }
    }
}
