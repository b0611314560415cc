/*
 * Gives each scan item its own bit, so several items combine into one value with bitwise OR.
 */
namespace Ralvorix.GatherLogs.Enums
{
    internal enum ScanItem
    {
        /// <summary>
        /// None is the empty selection, and all twelve bits set give 4095.
        /// </summary>
        None = 0,
        ServiceErrorLog = 1 << 0,
        WebsiteErrorLog = 1 << 1,
        SyncErrorLog = 1 << 2,
        LicenseInformation = 1 << 3,
        LargestTables = 1 << 4,
        LocalDbLogs = 1 << 5,
        InstallLogs = 1 << 6,
        EventViewerLogs = 1 << 7,
        ConfigurationInformation = 1 << 8,
        LsAgentLogs = 1 << 9,
        TestToolsLog = 1 << 10,
        AutoUpdate = 1 << 11
    }
}
