/*
 * One change-log row. GetRevisionListSummarized keeps the highest-Id row for each EntityGuid and
 * reports that row's Id as its Sequence.
 */
using System;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Replication.Local
{
    public interface IReplicatedEntityRevisionLog
    {
        int Id { get; }
        ReplicatedEntityType EntityType { get; }
        Guid EntityGuid { get; }
        int Rev { get; }
        string RevTime { get; }
        bool Deleted { get; }
    }
}
