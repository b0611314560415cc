using System.Collections.Generic;
using System.Threading;

namespace PrineMex.IBL
{
    /// <summary>The service's own threads (the job threads), for the thread log.</summary>
    public interface IThreadListManager
    {
        void Add(Thread thread);

        /// <summary>The threads added that are still alive.</summary>
        IList<Thread> GetThreads();
    }
}
