using GatherLogs = Ralvorix.GatherLogs.Enums;

namespace LS
{
    /// <summary>
    /// Status of the stored licence key: the statuses of Ralvorix.GatherLogs.Enums.LicenseStatus, with
    /// their numbers, so both agree wherever a status is stored or compared.
    /// </summary>
    public enum LicenseStatus
    {
        InvalidKey = GatherLogs.LicenseStatus.InvalidKey,
        ValidKey = GatherLogs.LicenseStatus.ValidKey,
        ExpiredKey = GatherLogs.LicenseStatus.ExpiredKey,
        Banned = GatherLogs.LicenseStatus.Banned,
        Unauthorised = GatherLogs.LicenseStatus.Unauthorised
    }
}
