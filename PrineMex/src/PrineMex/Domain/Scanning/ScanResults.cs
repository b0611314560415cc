using System;
using System.Collections.Generic;
using System.Data;

namespace PrineMex.Domain.Scanning
{
    /// <summary>An entry of a device's ARP table (ipNetToMediaTable).</summary>
    public class ArpTableEntry
    {
        public int? IfIndex { get; set; }
        public string IpAddress { get; set; }
        public string MacAddress { get; set; }
        /// <summary>ipNetToMediaType: 1 other, 2 invalid, 3 dynamic, 4 static.</summary>
        public int? ArpType { get; set; }
        /// <summary>The address family, "IPv4" or "IPv6".</summary>
        public string Family { get; set; }
        public DateTime? CreationTime { get; set; }
        /// <summary>Filled by reverse DNS before a new asset is built.</summary>
        public string HostName { get; set; }
    }

    /// <summary>Printer-MIB data: hrPrinterStatus (0 for no printer) and page counters as read.</summary>
    public class PrinterInfo
    {
        public int PrinterStatus { get; set; }
        public string PrintedPages { get; set; } = string.Empty;
        public string PrintedColorPages { get; set; } = string.Empty;
        public string PrintedMonoPages { get; set; } = string.Empty;
    }

    public class ScanDebugInfo
    {
        public string WwwHeaders { get; set; }
    }

    public class MacScanResult
    {
        public object MacOSInfo { get; set; }
    }

    /// <summary>What SNMP gave of a device's interfaces.</summary>
    public class SnmpInterfaceInfo
    {
        public List<SnmpInterface> Interfaces { get; } = new List<SnmpInterface>();
        /// <summary>The MAC addresses the device learned on its ports (BRIDGE-MIB forwarding table).</summary>
        public List<SnmpPortMac> PortMacs { get; } = new List<SnmpPortMac>();
        /// <summary>The device's own IP addresses (ipAddrTable).</summary>
        public List<SnmpIpAddress> IpAddresses { get; } = new List<SnmpIpAddress>();
    }

    /// <summary>An ifTable row, with its ifAlias as port name.</summary>
    public class SnmpInterface
    {
        public int IfIndex { get; set; }
        public string Description { get; set; }
        public int? Type { get; set; }
        public int? Mtu { get; set; }
        public long? Speed { get; set; }
        public string MacAddress { get; set; }
        public int? AdminStatus { get; set; }
        public int? OperStatus { get; set; }
        public string PortName { get; set; }
    }

    public class SnmpPortMac
    {
        public int? IfIndex { get; set; }
        public string MacAddress { get; set; }
    }

    public class SnmpIpAddress
    {
        public int? IfIndex { get; set; }
        public string IpAddress { get; set; }
        public string SubnetMask { get; set; }
    }

    /// <summary>UPS-MIB identification and battery data.</summary>
    public class UpsSnmpInfo
    {
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        /// <summary>upsBatteryStatus: 1 unknown, 2 normal, 3 low, 4 depleted.</summary>
        public int? BatteryStatus { get; set; }
        /// <summary>upsEstimatedChargeRemaining, in percent.</summary>
        public int? ChargeRemaining { get; set; }

        /// <summary>Fills the tblUps columns of <paramref name="row"/>.</summary>
        public void FillDataRow(DataRow row)
        {
            row["Manufacturer"] = (object)Manufacturer ?? DBNull.Value;
            row["Model"] = (object)Model ?? DBNull.Value;
            row["BatteryStatus"] = (object)BatteryStatus ?? DBNull.Value;
            row["ChargeRemaining"] = (object)ChargeRemaining ?? DBNull.Value;
        }
    }
}
