/*
 * Adds typed entity transfer to the metadata endpoint: fetching DTOs by Gid, applying incoming
 * DTOs, and reading a page of entities by id range.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Replication.Protocol.Objects;

namespace Galtefen.Charm.Replication.Protocol.API
{
    public interface IReplicationEndPoint<TEntity>: IReplicationMetadataEndPoint
    {
        IEnumerable<ReplicatedEntityDto<TEntity>> GetEntities(IEnumerable<Guid> gids);
        void UpdateEntities(IEnumerable<ReplicatedEntityDto<TEntity>> entities);
        ReplicationGetRangeResult<TEntity> GetRange(int startId, int take, int? lastId = null);
    }
}
