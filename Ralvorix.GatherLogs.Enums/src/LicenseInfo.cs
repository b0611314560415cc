/*
 * Declares license check statuses and license tiers, and gives each tier display text in a
 * DescriptionAttribute from System.ComponentModel.
 */
using System.ComponentModel;

namespace Ralvorix.GatherLogs.Enums
{
    public enum LicenseStatus
    {
        /// <summary>
        /// InvalidKey is 0, so an unset LicenseStatus reads as InvalidKey.
        /// </summary>
        InvalidKey,
        ValidKey,
        ExpiredKey,
        Banned,
        Unauthorised
    }

    internal enum LicenseType
    {
        /// <summary>
        /// The Description text differs from the member name here and on AssetsLimited.
        /// </summary>
        [Description("Freeware")] Unlicensed,
        [Description("Trial")] Trial,
        [Description("Standard")] Standard,
        [Description("Professional")] Professional,
        [Description("Premium")] Premium,
        [Description("Consultant")] Consultant,
        [Description("Enterprise")] Enterprise,
        [Description("NetworkSupport")] NetworkSupport,
        [Description("Ultimate")] Ultimate,
        [Description("Corporate")] Corporate,
        [Description("Ralvorix")] AssetsLimited
    }
}
