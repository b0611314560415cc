// Stand-in for the licence check, which can't be had here: no key is made or accepted, so the licence is
// always refused (status InvalidKey, edition Unlicensed) and licence-gated work is skipped.
using Ralvorix.GatherLogs.Enums;

namespace PrineMex.BL.DatabaseCache
{
    public class LicenseCache
    {
        public License License { get; } = new License();
    }

    public class License
    {
        public LicenseStatus Status => LicenseStatus.InvalidKey;

        public bool HasAccessToFeatures() => Status == LicenseStatus.ValidKey;
    }
}
