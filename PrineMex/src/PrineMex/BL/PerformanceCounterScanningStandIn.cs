// Stand-in for reading Windows performance counters, which this machine can't do: a scan is logged and
// nothing is read or stored.
using System.Data;
using PrineMex.Interfaces;
using PrineMex.Logging;

namespace PrineMex.BL
{
    public class PerformanceCounterScanningStandIn : IPerformanceCounterScanning
    {
        public void Scan(IDbConnection conn) =>
            Logger.LogSection(LogSection.PerformanceCounter, LogLevel.Info, "Performance counters can't be read on this machine; nothing scanned.");
    }
}
