using System.Threading.Tasks;

namespace PrineMex.Deployment
{
    public interface ITaskHandler
    {
        /// <summary>Starts the unstarted task now, or later when a deployment thread is free.</summary>
        void AddTask(Task t);
    }
}
