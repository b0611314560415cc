namespace LS.Enums
{
    /// <summary>Licence edition, in the order of Ralvorix.GatherLogs.Enums.LicenseType.</summary>
    public enum LicenseType
    {
        Unlicensed, Trial, Standard, Professional, Premium, Consultant, Enterprise, NetworkSupport, Ultimate, Corporate, AssetsLimited
    }
}
