using System.Data;

namespace PrineMex.Interfaces
{
    public interface IPerformanceCounterScanning
    {
        /// <summary>Collects the configured performance counters and stores them through the open connection.</summary>
        void Scan(IDbConnection conn);
    }
}
