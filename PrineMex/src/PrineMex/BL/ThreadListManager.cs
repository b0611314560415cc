using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PrineMex.IBL;

namespace PrineMex.BL
{
    public class ThreadListManager : IThreadListManager
    {
        private readonly List<Thread> _threads = new List<Thread>();

        public void Add(Thread thread)
        {
            lock (_threads)
                _threads.Add(thread);
        }

        public IList<Thread> GetThreads()
        {
            lock (_threads)
            {
                _threads.RemoveAll(t => !t.IsAlive);
                return _threads.ToList();
            }
        }
    }
}
