// Stand-in for the product's licence check, which can't be had here: it holds the stored key and
// refuses every key, so the console is always unlicensed.
using LS.Enums;

namespace LS
{
    /// <summary>The licence: the key stored in tblLicense, its status and edition.</summary>
    public class License
    {
        public string Key { get; private set; }
        public LicenseStatus Status => LicenseStatus.InvalidKey;
        public LicenseType Edition => LicenseType.Unlicensed;

        /// <summary>Reads the stored key; with none stored the key is empty.</summary>
        public static License Load() => new License { Key = System.Convert.ToString(DB.ExecuteScalar("SELECT LicenseKey FROM tblLicense")) };
    }
}
