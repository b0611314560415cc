using System.Collections.Generic;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Enums;
using PrineMex.IBL.Recognition;
using Ralvorix.EF.Toolkit;

namespace PrineMex.BL.Recognition
{
    /// <summary>Queues assets for device recognition in tsysRecognitionQueue, once each.</summary>
    public class RecognitionQueueManager : IRecognitionQueueManager
    {
        public bool TryEnqueueAssets(IEnumerable<int> assetIds, RecognitionQueuePriority priority, IDbContext ctx)
        {
            var added = 0;
            foreach (var assetId in assetIds)
                added += DB.Instance.ExecuteNonQuery(ctx.Connection, "INSERT INTO tsysRecognitionQueue (AssetID, Priority, Queued) SELECT @AssetID, @Priority, GETDATE() " +
                    "WHERE NOT EXISTS (SELECT 1 FROM tsysRecognitionQueue WHERE AssetID = @AssetID)",
                    DB.Instance.NewDBParameter("@AssetID", assetId), DB.Instance.NewDBParameter("@Priority", (int)priority));
            return added > 0;
        }
    }
}
