/*
 * Operations an endpoint offers apart from entity bodies: its status, revision listings and
 * checkpoint updates. The runner sends a batch's revisions to PresendCheck, fetches only the Gids
 * it returns, and then records progress through UpdateStatus.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Replication.Common;
using Galtefen.Charm.Replication.Protocol.Objects;

namespace Galtefen.Charm.Replication.Protocol.API
{
    public interface IReplicationMetadataEndPoint
    {
        ReplicationSourceType SourceType { get; }
        ReplicationLinkStatus GetStatus();
        ReplicationListResult List(int startId, int take, int? lastId = null);
        IEnumerable<ReplicatedEntityRevisionDetails> Revisions(ReplicationRevisionListRequest request);
        IEnumerable<Guid> PresendCheck(IEnumerable<ReplicatedEntityRevision> items);
        ReplicationLinkStatus UpdateStatus(ReplicationCheckpoint checkpoint);
        void UpdateValidation(ReplicationValidationCheckpoint checkpoint);
    }
}
