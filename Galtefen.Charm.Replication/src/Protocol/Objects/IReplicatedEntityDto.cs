/*
 * Untyped view of an entity DTO, which ReplicationHelper reads to decide how to apply it.
 */
using System.Collections.Generic;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public interface IReplicatedEntityDto: IReplicatedEntityRevisionDetails
    {
        IEnumerable<ReplicationRevision> RevisionTree { get; }
        bool IsMaster { get; }
        object Entity { get; }
    }
}
