/*
 * Defines replication for one entity type at a time. Implementations page through revision
 * summaries after a sequence number and compare given revisions to find the ids the destination
 * still needs. They also list all revisions and read the link status or update it from a
 * checkpoint.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication.Protocol.Objects;
using Galtefen.Framework.Application;
using System;
using System.Collections.Generic;


namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication
{
    public interface IReplicationService
    {
        IEnumerable<ReplicatedEntityRevisionDetails> GetRevisionListSummaryFor(ReplicatedEntityType entityType, int sinceSequenceNumber, int batchSize);
        IEnumerable<Guid> GetItemsDestinationNeedsUpdated(ReplicatedEntityType entityType, IEnumerable<IReplicatedEntityRevision> entityRevisions);
        IEnumerable<ReplicatedEntityRevision> List(ReplicatedEntityType entityType);
        ReplicationLinkStatus GetStatus(ReplicatedEntityType entityType);
        ReplicationLinkStatus UpdateStatus(ReplicatedEntityType entityType, IReplicationCheckpoint checkpoint);
    }
}
