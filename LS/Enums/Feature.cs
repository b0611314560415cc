namespace LS.Enums
{
    /// <summary>Features an asset page can report as unavailable; the asset page passes the value as <c>feature</c>.</summary>
    public enum Feature
    {
        MigrateToCloud = 1,
        ConnectedDeviceDiscovery = 2,
        MsGraphAzureAdScanning = 3,
        AdGroupsCleanup = 4,
        Laps = 5
    }
}
