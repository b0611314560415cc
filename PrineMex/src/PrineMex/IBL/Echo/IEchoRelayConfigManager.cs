using PrineMex.Domain.Echo;
using Ralvorix.EF.Toolkit;

namespace PrineMex.IBL.Echo
{
    public interface IEchoRelayConfigManager
    {
        /// <summary>The server's echo relay setting; a server with no row has the relay disabled.</summary>
        EchoRelayConfig GetEchoRelayConfig(IDbContext ctx, string serverName);

        /// <summary>Asks the echo relay to validate this server's relay and stores the outcome.</summary>
        void RequestRelayValidation(IDbContext ctx, bool manual);
    }
}
