/*
 * Obsolete replication contract: entity type, Gid, an int revision and a revision time kept as a
 * string.
 */
using System;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Replication
{
    [Obsolete("Will be deprecated soon")]
    public interface IReplicatedEntity
    {
        ReplicatedEntityType EntityType { get; }

        Guid Gid { get; }
        int Rev { get; }
        string RevTime { get; }
    }
}
