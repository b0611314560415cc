using PrineMex.BL;

namespace PrineMex.Domain.Scanning
{
    /// <summary>An asset as a scan sees it: its id in the database (as text) and what is known of it.</summary>
    public class ScanningAsset
    {
        public ScanningAsset(string ipAddress, IScanConfig scanConfig)
        {
            IpAddress = ipAddress;
        }

        public string IpAddress { get; set; }

        public string AssetID { get; set; }

        public string SerialNumber { get; set; }
    }
}
