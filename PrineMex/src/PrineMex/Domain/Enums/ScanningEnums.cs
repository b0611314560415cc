using System;

namespace PrineMex.Domain.Enums
{
    /// <summary>The kind of an asset; the value is stored in tblAssets.AssetType.</summary>
    public enum AssetTypes
    {
        AssetUnknown = 0,
        Windows = 1,
        Linux = 2,
        Unix = 3,
        Mac = 4,
        Vmware = 5,
        Vcenter = 6,
        Meraki = 7,
        Console = 8,
        Device = 9,
        AccessPoint = 10,
        NetworkSwitch = 11,
        SipDevice = 12,
        Printer = 13,
        Ups = 14,
        UpsCloud = 15,
        UpsVmware = 16,
        UpsXen = 17
    }

    /// <summary>How the scan reached an asset.</summary>
    public enum ScanMethod
    {
        PortScanning,
        Ping
    }

    /// <summary>The scans that found an asset or a MAC address, as bits (tblAssetMacAddress.FoundByLastScanTypeBitmask, tblAssets.FoundBy).</summary>
    [Flags]
    public enum ScannedBy
    {
        None = 0,
        TYPE_IPSCAN = 1,
        TYPE_SNMP = 2,
        TYPE_ARPTABLE = 4,
        PassiveProbe = 8
    }

    /// <summary>Asset fields whose change source is recorded.</summary>
    public enum AssetField
    {
        Serialnumber
    }

    /// <summary>Where a change of an asset's data came from (tblAssetChangeLog.Source).</summary>
    public enum AssetChangeSource
    {
        IPLocal = 1,
        Antivirus = 2
    }

    /// <summary>What the duplicate check found for a scanned asset.</summary>
    public enum DuplicateCheckResult
    {
        NoDuplicate,
        ExtendedDuplicate
    }

    /// <summary>The priority of an asset in the recognition queue (tsysRecognitionQueue.Priority).</summary>
    public enum RecognitionQueuePriority
    {
        New = 1
    }
}
