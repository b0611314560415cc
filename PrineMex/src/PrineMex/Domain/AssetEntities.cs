using System;
using System.Collections.Generic;
using PrineMex.Domain.Enums;

namespace PrineMex.Domain
{
    /// <summary>A tblAssets row.</summary>
    public class Asset
    {
        public int Id { get; set; }
        public string AssetName { get; set; }
        public string AssetUnique { get; set; }
        public string IPAddress { get; set; }
        public string Mac { get; set; }
        public ScannedBy FoundBy { get; set; }
        public DateTime LastChanged { get; set; }
        /// <summary>The asset's tblAssetCustom row, first.</summary>
        public List<AssetCustom> AssetCustom { get; } = new List<AssetCustom>();
    }

    /// <summary>The tblAssetCustom columns the device discovery sets.</summary>
    public class AssetCustom
    {
        public int AssetID { get; set; }
        public string Manufacturer { get; set; }
    }

    /// <summary>A tblAssetMacAddress row.</summary>
    public class AssetMacAddress
    {
        public int AssetID { get; set; }
        public string Mac { get; set; }
        public DateTime LastChanged { get; set; }
        public ScannedBy FoundByLastScanTypeBitmask { get; set; }
    }

    /// <summary>A tsysASServers row: a scan server and the options the scan reads.</summary>
    public class AsServer
    {
        public string Servername { get; set; }
        /// <summary>An interface that has learned this many MAC addresses or more is an uplink.</summary>
        public int NumberOfDevicesToSetInterfaceAsUplink { get; set; } = 4;
    }

    /// <summary>A link of the scanned asset to another asset, as tblAssetRelations stores it.</summary>
    public class Relation
    {
        public enum RelationDirection
        {
            Both,
            IncomingRelation,
            OutgoingRelation
        }

        public RelationDirection Direction { get; set; }
        public int RelatedAssetId { get; set; }
        public int Type { get; set; }
        public string Comment { get; set; }
    }
}
