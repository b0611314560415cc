// Stand-in for the product's licence check, which can't be had here: it refuses every key, so the
// console is always unlicensed.
using LS.Enums;

namespace LS
{
    /// <summary>The licence: its status and edition.</summary>
    public class License
    {
        public LicenseStatus Status => LicenseStatus.InvalidKey;
        public LicenseType Edition => LicenseType.Unlicensed;

        public static License Load() => new License();
    }
}
