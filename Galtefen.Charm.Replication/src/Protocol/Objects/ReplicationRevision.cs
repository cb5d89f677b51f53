/*
 * A revision stamp pair: a Rev number and its RevTime string.
 */
namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public class ReplicationRevision : IReplicationRevision
    {
        public int Rev { get; set; }
        public string RevTime { get; set; }
    }
}
