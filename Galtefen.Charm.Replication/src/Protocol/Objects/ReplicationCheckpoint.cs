/*
 * Names the side whose changes are being checkpointed and the highest sequence sent. The runner
 * passes Cloud and its batch's maximum Sequence to both endpoints' UpdateStatus.
 */
using Galtefen.Charm.Replication.Common;
using Galtefen.Charm.Replication.Protocol.API;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public class ReplicationCheckpoint : IReplicationCheckpoint
    {
        public ReplicationSourceType ReplicationSource { get; set; }
        public int LastSentSequence { get; set; }
        public ReplicationCheckpoint(ReplicationSourceType replicationSource, int lastSentSequence)
        {
            this.ReplicationSource = replicationSource;
            this.LastSentSequence = lastSentSequence;
        }
    }
}
