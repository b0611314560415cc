using System.Collections.Generic;
using PrineMex.Domain.Enums;
using Ralvorix.EF.Toolkit;

namespace PrineMex.IBL.Recognition
{
    /// <summary>The queue of assets waiting for device recognition (tsysRecognitionQueue).</summary>
    public interface IRecognitionQueueManager
    {
        /// <summary>Queues the assets not queued yet; true when any was added.</summary>
        bool TryEnqueueAssets(IEnumerable<int> assetIds, RecognitionQueuePriority priority, IDbContext ctx);
    }
}
