using PrineMex.Domain.Enums;

namespace PrineMex.BL
{
    /// <summary>Which stored asset types an IP scan leaves alone.</summary>
    public class AssetTypePriority
    {
        /// <summary>True for a type only a scan that logs on finds (Windows, Linux, Unix, Mac, VMware, vCenter): it outranks what the IP scan sees.</summary>
        public bool IsExistingDataMoreImportant(int assetId, AssetTypes storedType) =>
            storedType == AssetTypes.Windows || storedType == AssetTypes.Linux || storedType == AssetTypes.Unix
            || storedType == AssetTypes.Mac || storedType == AssetTypes.Vmware || storedType == AssetTypes.Vcenter;
    }
}
