using System.Linq;

namespace LS.Models.InfoBlocks
{
    /// <summary>The fixed information blocks of the configuration pages, shown by InfoBlock.aspx?static=InfoBlockId.</summary>
    public class StaticInfoBlock
    {
        /// <summary>
        /// This is the value InfoBlock.aspx receives as static. Ids must stay unique, because Find
        /// returns the first match.
        /// </summary>
        public int InfoBlockId { get; }
        public string Text { get; }

        private StaticInfoBlock(int id, string text)
        {
            InfoBlockId = id;
            Text = text;
        }

        /// <summary>
        /// Ids run from 1 to 11 without gaps.
        /// </summary>
        public static readonly StaticInfoBlock CleanupActions = new StaticInfoBlock(1, "Cleanup options are carried out by the scan server they are set on, once a day.");
        public static readonly StaticInfoBlock AssetCleanupInCloud = new StaticInfoBlock(2, "Active Directory computer cleanup is managed in the cloud.");
        public static readonly StaticInfoBlock UserCleanupInCloud = new StaticInfoBlock(3, "Active Directory user cleanup is managed in the cloud.");
        public static readonly StaticInfoBlock IomtCleanup = new StaticInfoBlock(4, "One scan server performs the IoMT Scanner data cleanup for the installation.");
        public static readonly StaticInfoBlock ProxySettings = new StaticInfoBlock(5, "The proxy server is used by this scan server for its internet connections, such as warranty tracking.");
        public static readonly StaticInfoBlock AssetRecognition = new StaticInfoBlock(6, "One scan server performs credential-free device recognition for the installation.");
        public static readonly StaticInfoBlock WarrantyTracking = new StaticInfoBlock(7, "One scan server tracks warranty for the installation.");
        public static readonly StaticInfoBlock LifecycleData = new StaticInfoBlock(8, "Lifecycle data needs a cloud configuration.");
        public static readonly StaticInfoBlock EventlogScanning = new StaticInfoBlock(9, "Error events are always scanned; the event types below are scanned as well when checked.");
        public static readonly StaticInfoBlock RestartRequired = new StaticInfoBlock(10, "Changes to the service options take effect after the scanning service is restarted.");
        public static readonly StaticInfoBlock FallbackScanning = new StaticInfoBlock(11, "Fallback scanning tries another scan method when the first one fails.");

        /// <summary>
        /// Static initializers run in text order, so All must stay below the blocks; above them it
        /// would hold nulls. A block left out of All cannot be found.
        /// </summary>
        private static readonly StaticInfoBlock[] All =
        {
            CleanupActions, AssetCleanupInCloud, UserCleanupInCloud, IomtCleanup, ProxySettings, AssetRecognition,
            WarrantyTracking, LifecycleData, EventlogScanning, RestartRequired, FallbackScanning
        };

        /// <summary>
        /// The id is compared as text, so "01" or " 1" find nothing, and a null id returns null.
        /// </summary>
        public static StaticInfoBlock Find(string id) => All.FirstOrDefault(b => b.InfoBlockId.ToString() == id);
    }
}
