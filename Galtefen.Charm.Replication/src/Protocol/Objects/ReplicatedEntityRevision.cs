/*
 * A revision stamp tied to one entity through its Gid.
 */
using System;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public class ReplicatedEntityRevision : ReplicationRevision, IReplicatedEntityRevision
    {
        public Guid Gid { get; set; }
    }
}
