using System;

namespace PrineMex.Domain.CachedDbClasses
{
    public class TsysConfigCachedRow
    {
        /// <summary>Set while this installation migrates to Network Discovery.</summary>
        public DateTime? MigrateToNetworkDiscovery { get; set; }
    }
}
