/*
 * Pulls cloud revisions in batches of BatchSize and pushes to the store only the entities the
 * store's PresendCheck asks for, then advances the cloud checkpoint on both sides. The loop ends
 * once the cloud returns no revisions past that checkpoint.
 */
using System;
using System.Linq;
using Galtefen.Charm.Replication.Common;
using Galtefen.Charm.Replication.Protocol.API;
using Galtefen.Charm.Replication.Protocol.Objects;

namespace Galtefen.Charm.Replication
{
    public class ReplicationRunner<TEntityDto>
    {
        public int BatchSize = 20;
        public IReplicationEndPoint<TEntityDto> StoreEndPoint { get; set; }
        public IReplicationEndPoint<TEntityDto> CloudEndPoint { get; set; }

        public void ReplicateCloudToStore()
        {
            while (true)
            {
                var storeStatus = StoreEndPoint.GetStatus();
                var cloudStatus = CloudEndPoint.GetStatus();
                // The lower checkpoint wins, so the side that lags sets the starting point.
                // Example: store 40 and cloud 55 request from 40.
                var lastSeq = Math.Min(storeStatus.LastCloudSequence ?? 0, cloudStatus.LastCloudSequence ?? 0);
                var revisionList = CloudEndPoint.Revisions(new ReplicationRevisionListRequest() { BatchSize = BatchSize, SinceSequenceNumber = lastSeq }).ToList();
                if (!revisionList.Any())
                {
                    break;
                }

                var badList = StoreEndPoint.PresendCheck(revisionList).ToArray();
                if (badList.Any())
                {
                    var dtos = CloudEndPoint.GetEntities(badList);
                    StoreEndPoint.UpdateEntities(dtos);
                }
                // Checkpoints are written only after UpdateEntities returns, so a failed update
                // leaves both statuses unchanged and the same batch is requested again.
                var cpSequence = revisionList.Max(x => x.Sequence);
                CloudEndPoint.UpdateStatus(new ReplicationCheckpoint(ReplicationSourceType.Cloud, cpSequence));
                StoreEndPoint.UpdateStatus(new ReplicationCheckpoint(ReplicationSourceType.Cloud, cpSequence));
            }
        }
    }

}
