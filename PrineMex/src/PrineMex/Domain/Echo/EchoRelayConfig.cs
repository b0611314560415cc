namespace PrineMex.Domain.Echo
{
    /// <summary>The echo relay setting of one scan server (tsysEchoRelayConfig).</summary>
    public class EchoRelayConfig
    {
        public string ServerName { get; set; }

        public bool Enabled { get; set; }
    }
}
