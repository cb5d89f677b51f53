/*
 * Revision stamps bound to the Guid that identifies one entity.
 */
using System;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public interface IReplicatedEntityRevision: IReplicationRevision
    {
        Guid Gid { get; }
    }
}
