namespace LS
{
    /// <summary>
    /// Status of the stored licence key. The members and their order are those of
    /// Ralvorix.GatherLogs.Enums.LicenseStatus, so the numbers agree wherever a status is stored or compared.
    /// </summary>
    public enum LicenseStatus
    {
        InvalidKey,
        ValidKey,
        ExpiredKey,
        Banned,
        Unauthorised
    }
}
