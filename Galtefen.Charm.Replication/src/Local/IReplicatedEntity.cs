/*
 * A local entity that carries revision stamps and its replicated entity type.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication.Protocol.Objects;

namespace Galtefen.Charm.Replication.Local
{
    public interface IReplicatedEntity : IReplicatedEntityRevision
    {
        ReplicatedEntityType EntityType { get; }
    }
}
