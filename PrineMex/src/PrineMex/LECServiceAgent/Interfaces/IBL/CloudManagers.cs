using PrineMex.Domain.Lec;

namespace PrineMex.LECServiceAgent.Interfaces.IBL
{
    public interface ICloudApiManager
    {
        /// <summary>The cloud's configuration for the server, or null when no cloud is set up.</summary>
        CloudConfiguration GetCloudConfiguration(string thisServer);
    }

    public interface ICloudSyncStatusManager
    {
        /// <summary>Sends this installation's details to the cloud.</summary>
        void AlignInstallationDetails(CloudConfiguration cloudConfiguration);

        /// <summary>Sends this server's FQDN to the cloud when this is the sync server and the FQDN changed since it was last sent.</summary>
        void SyncFqdnToCloudIfChangedForSyncServer(CloudConfiguration cloudConfiguration);
    }
}
