using System;
using System.Data;
using PrineMex.Domain.Scanning;
using PrineMex.IBL.Linux;
using PrineMex.IBL.Softwares;
using PrineMex.Utilities;

namespace PrineMex.Linux
{
    /// <summary>
    /// Saves the data of a Linux scan. The Linux scan (SSH) is not part of this service's build: no scan
    /// collects Linux data, and nothing calls this saver.
    /// </summary>
    public class LinuxScanningRepository : ILinuxScanningManager
    {
        public LinuxScanningRepository(IDateTimeService dateTimeService, ISoftwareUniManager softwareUniManager)
        {
        }

        public void SaveLinuxInfo(ScanningAsset asset, IDbConnection connection) =>
            throw new NotSupportedException("The Linux (SSH) scan is not part of this service.");
    }
}
