/*
 * A request for up to BatchSize revisions starting from SinceSequenceNumber, plus the revision
 * record returned for it, which adds the change-log Sequence.
 */
namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public class ReplicationRevisionListRequest: IReplicationRevisionListRequest
    {
        public int SinceSequenceNumber { get; set; }
        public int BatchSize { get; set; }
    }

    public class ReplicatedEntityRevisionDetails: ReplicatedEntityRevision, IReplicatedEntityRevisionDetails
    {
        public int Sequence { get; set; }
    }
}
