/*
 * Local storage for one replicated entity type: lookup by Gid, creation, a parameterless Delete,
 * and the link status for that type.
 */
using System;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication.Local;
using Galtefen.Charm.Replication.Protocol.Objects;

namespace Galtefen.Charm.Replication
{
    public interface IReplicatedEntityRepository<TLocalEntity> where TLocalEntity: IReplicatedEntity
    {
        ReplicatedEntityType EntityType { get; }
        TLocalEntity GetByGid(Guid gid);
        TLocalEntity Create();
        void Delete();
        ReplicationLinkStatus GetLinkStatus();
    }
}
