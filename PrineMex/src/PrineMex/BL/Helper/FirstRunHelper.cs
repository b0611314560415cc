using System.Threading.Tasks;
using PrineMex.IBL.Helper;

namespace PrineMex.BL.Helper
{
    /// <summary>The service's first run: every job that runs at start has run once (the job scheduler calls <see cref="FirstRunDone"/>).</summary>
    public class FirstRunHelper : IFirstRunHelper
    {
        private readonly TaskCompletionSource<bool> _done = new TaskCompletionSource<bool>();

        public Task WaitForFirstRun() => _done.Task;

        public void FirstRunDone() => _done.TrySetResult(true);
    }
}
