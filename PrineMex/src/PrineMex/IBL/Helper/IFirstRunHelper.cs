using System.Threading.Tasks;

namespace PrineMex.IBL.Helper
{
    public interface IFirstRunHelper
    {
        /// <summary>Completes once the service's first run has finished.</summary>
        Task WaitForFirstRun();
    }
}
