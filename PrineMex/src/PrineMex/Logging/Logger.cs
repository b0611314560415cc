using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Threading;
using PrineMex.Domain.Scanning;

namespace PrineMex.Logging
{
    public enum LogSection
    {
        Global,
        Agent,
        LEC,
        DeviceDiscovery,
        Device_DataAccessor,
        Job_DeviceDiscoveryProcessing,
        WarrantyService,
        PerformanceCounter,
        SNMP,
        SNMPv3,
        SignatureTest
    }

    /// <summary>From most to least verbose; entries below the appSetting "LogLevel" (default Info) are not written.</summary>
    public enum LogLevel
    {
        All,
        Trace,
        Verbose,
        Debug,
        Info,
        Warn,
        /// <summary>
        /// Warning has the same value as Warn, so both filter alike, and either name may be printed
        /// in the log line.
        /// </summary>
        Warning = Warn,
        Error
    }

    public enum LoggingType
    {
        File,
        ApplicationLog,
        Passive_Discovery
    }

    /// <summary>Writes the service's log to one file, the appSetting "LogFile" (relative to the program's folder).</summary>
    public static class Logger
    {
        /// <summary>
        /// There is one lock for every writer in the process, so lines from different threads never
        /// write to the file at the same time.
        /// </summary>
        private static readonly object Gate = new object();

        /// <summary>
        /// An absolute LogFile setting is used as it stands, because Path.Combine drops the base
        /// folder when its second part is rooted.
        /// </summary>
        public static string LogFile =>
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["LogFile"] ?? Path.Combine("Logs", "PrineMex.log")));

        public static void LogSection(LogSection section, LogLevel level, string message, LoggingType type = LoggingType.File) =>
            LogSection(section, level, null, message, type);

        public static void LogSection(LogSection section, LogLevel level, Exception ex, string message, LoggingType type = LoggingType.File)
        {
            // The name is parsed ignoring case; an unset or unknown name falls back to Info.
            if (!Enum.TryParse(ConfigurationManager.AppSettings["LogLevel"], true, out LogLevel minimum))
                minimum = LogLevel.Info;
            // This relies on the declaration order of LogLevel, from All (lowest) to Error
            // (highest).
            if (level < minimum)
                return;
            // A null exception formats as empty. Otherwise its ToString follows the message on a
            // new line.
            var line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2} {3} {4}: {5}{6}{7}",
                DateTime.Now, Thread.CurrentThread.ManagedThreadId, level, section, type, message, ex == null ? "" : Environment.NewLine, ex);
            lock (Gate)
            {
                var file = LogFile;
                // Created on every write, so a log folder deleted while running comes back;
                // CreateDirectory does nothing when the folder exists.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.AppendAllText(file, line + Environment.NewLine);
            }
        }

        public static void Error(string message, Exception ex) => LogSection(Logging.LogSection.Global, LogLevel.Error, ex, message);

        public static void Warn(string message) => LogSection(Logging.LogSection.Global, LogLevel.Warn, message);

        public static void DBG(Exception ex, string message) => LogSection(Logging.LogSection.Global, LogLevel.Debug, ex, message);

        public static void DBG(IScanningAsset asset, Exception ex) => LogSection(Logging.LogSection.Global, LogLevel.Debug, ex, About(asset));

        public static void Info(IScanningAsset asset, Exception ex) => LogSection(Logging.LogSection.Global, LogLevel.Info, ex, About(asset));

        /// <summary>A message about a scanned asset, headed by its IP address and id.</summary>
        public static void LogSection(LogSection section, LogLevel level, IScanningAsset asset, string message) =>
            LogSection(section, level, About(asset) + ": " + message);

        private static string About(IScanningAsset asset) => "Asset " + asset.IpAddress + (string.IsNullOrEmpty(asset.AssetID) ? "" : " (" + asset.AssetID + ")");
    }
}
