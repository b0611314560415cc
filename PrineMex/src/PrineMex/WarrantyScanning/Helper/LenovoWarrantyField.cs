using System.ComponentModel;

namespace PrineMex.WarrantyScanning.Helper
{
    /// <summary>
    /// Contains the known Lenovo warranty properties
    /// </summary>
    public enum LenovoWarrantyField
    {
        /// <summary>
        /// The date the warranty ends
        /// </summary>
        [Description("End")]
        EndDate,
        /// <summary>
        /// The date the warranty starts
        /// </summary>
        [Description("Start")]
        StartDate,
        /// <summary>
        /// The name of the warranty
        /// </summary>
        [Description("Name")]
        Name,
        /// <summary>
        /// The SLA code of the warranty
        /// </summary>
        [Description("SLA")]
        Sla,
        /// <summary>
        /// The description of the warranty
        /// </summary>
        [Description("Description")]
        Description,
        /// <summary>
        /// The code of the country the warranty belongs to
        /// </summary>
        [Description("CountryCode")]
        CountryCode,
        /// <summary>
        /// The name of the country the warranty belongs to
        /// </summary>
        [Description("CountryName")]
        CountryName,
        /// <summary>
        /// The location of the asset the warranty covers. As with the other members, the
        /// Description text is the field's name in the warranty lookup data. It matches the member
        /// name here, but the two can be changed independently.
        /// </summary>
        [Description("AssetLocation")]
        AssetLocation
    }
}
