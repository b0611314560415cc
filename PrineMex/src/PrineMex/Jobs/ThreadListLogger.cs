using System.Diagnostics;
using System.Linq;
using PrineMex.IBL;
using PrineMex.Logging;

namespace PrineMex.Jobs
{
    public static class ThreadListLogger
    {
        /// <summary>Writes the service's threads, with their state, to the log.</summary>
        public static void LogThreads(IThreadListManager threadListManager)
        {
            var threads = threadListManager.GetThreads();
            // The process count is of operating-system threads, so it includes threads the manager
            // does not list.
            Logger.LogSection(LogSection.Global, LogLevel.Info,
                $"{threads.Count} service threads ({Process.GetCurrentProcess().Threads.Count} in the process): " +
                string.Join("; ", threads.Select(t => $"{t.Name} [{t.ManagedThreadId}] {t.ThreadState}")));
        }
    }
}
