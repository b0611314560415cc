using System;
using PrineMex.Config;

namespace PrineMex.BL
{
    /// <summary>The service-wide settings; the program sets <see cref="ScanConfiguration"/> at start.</summary>
    public class CacheRegistry
    {
        public static CacheRegistry Instance { get; } = new CacheRegistry();

        public static ScanConfiguration ScanConfiguration { get; set; }

        /// <summary>This scan server's name.</summary>
        public string ThisServer => ScanConfiguration?.ThisServer ?? Environment.MachineName;
    }
}
