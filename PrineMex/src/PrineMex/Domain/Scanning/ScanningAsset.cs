using System;
using System.Collections.Generic;
using System.Linq;
using PrineMex.BL;
using PrineMex.Domain.Enums;
using PrineMex.SnmpScanning;
using PrineMex.Utilities.IpScanning;

namespace PrineMex.Domain.Scanning
{
    /// <summary>An asset as a scan sees it: its id in the database (as text) and what the scan found of it.</summary>
    public class ScanningAsset : IScanningAsset
    {
        public ScanningAsset(string ipAddress, IScanConfig scanConfig)
        {
            IpAddress = ipAddress;
            PortScanner = new PortScanner(this);
        }

        public string IpAddress { get; set; }

        public string AssetID { get; set; } = string.Empty;

        public int AssetIdNumeric => int.TryParse(AssetID, out var id) ? id : 0;

        public string AssetUnique => !string.IsNullOrWhiteSpace(Mac) ? Mac : IpAddress;

        public AssetTypes AssetType { get; set; }

        /// <summary>The primary MAC address: the first of <see cref="MacAddresses"/>.</summary>
        public string Mac => MacAddresses.FirstOrDefault() ?? string.Empty;

        public List<string> MacAddresses { get; } = new List<string>();

        IEnumerable<string> IScanningAsset.MacAddresses => MacAddresses;

        public string SerialNumber { get; set; }

        public List<Relation> Relations { get; set; }

        IEnumerable<Relation> IScanningAsset.Relations => Relations;

        public IPortScanner PortScanner { get; }

        public List<int> OpenPorts { get; } = new List<int>();

        public int SshPort { get; set; } = 22;

        public int SipPort { get; set; } = 5060;

        /// <summary>A Cisco device: its sysObjectID lies under Cisco's enterprise number, 9.</summary>
        public bool IsCisco => ObjectID.StartsWith("1.3.6.1.4.1.9.");

        public List<HttpInfo> HttpData { get; } = new List<HttpInfo>();

        /// <summary>The SNMP credentials the scan tries in turn.</summary>
        public List<SnmpCredential> SnmpCredentials { get; set; } = new List<SnmpCredential>();

        public string HttpTitle { get; set; } = string.Empty;
        public string HttpServer { get; set; } = string.Empty;
        public string HttpsServer { get; set; } = string.Empty;
        public string FtpHeader { get; set; } = string.Empty;
        public string SMTPHeader { get; set; } = string.Empty;
        public string SSHServer { get; set; } = string.Empty;
        public bool DmidecodeNotInstalled { get; set; }
        public PrinterInfo PrinterInfo { get; } = new PrinterInfo();
        public string HardwareVersion { get; set; } = string.Empty;
        public string SoftwareVersion { get; set; } = string.Empty;
        public string FirmwareVersion { get; set; } = string.Empty;
        public string DeviceVersion { get; set; } = string.Empty;
        /// <summary>Raw scan data kept for debugging; this scan keeps none.</summary>
        public ScanDebugInfo DebugInfo { get; set; }
        /// <summary>The SNMP sysObjectID.</summary>
        public string ObjectID { get; set; } = string.Empty;
        public string SystemSKU { get; set; }
        public string Model { get; set; } = string.Empty;
        public string Contact { get; set; } = string.Empty;
        public string Manufacturer { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public string DNSName { get; set; } = string.Empty;
        /// <summary>No SSH login was tried; the IP scan tries none.</summary>
        public bool NoSsh { get; set; } = true;
        public bool LoginSucceeded { get; set; }
        public bool ScanSuccessful { get; set; }
        public ScanMethod ScanMethod { get; set; } = ScanMethod.PortScanning;
        /// <summary>Seconds since the device started, or 0 when unknown.</summary>
        public long Uptime { get; set; }
        /// <summary>The device answered the scan (over SNMP or a TCP port, as a ping would), so it counts as seen.</summary>
        public bool SavePingedIP { get; set; }
        public bool DontPing { get; set; }
        public string Domain { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string AssetName { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string UserDomain { get; set; } = string.Empty;
        /// <summary>Results of scans the IP scan does not run (macOS, ESXi, vCenter); null here.</summary>
        public MacScanResult MacScanResult { get; set; }
        public object Esxi { get; set; }
        public object VCenter { get; set; }
        /// <summary>The device's interfaces, bridge MAC table and IP addresses read over SNMP, or null when SNMP gave none.</summary>
        public SnmpInterfaceInfo SnmpInterfaceInfo { get; set; }
        public List<ArpTableEntry> SnmpArpTable { get; set; }
        /// <summary>UPS-MIB data, or null for a device that is no UPS.</summary>
        public UpsSnmpInfo UpsSnmpInfo { get; set; }
    }
}
