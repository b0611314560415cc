using PrineMex.Domain.Lec.Enums;

namespace PrineMex.Domain.Lec
{
    /// <summary>What the cloud holds for one scan server.</summary>
    public class CloudConfiguration
    {
        public string ServerName { get; set; }

        public CloudConfigurationStatus Status { get; set; }

        /// <summary>The server that keeps the installation's details in the cloud up to date.</summary>
        public string SyncServer { get; set; }
    }
}
