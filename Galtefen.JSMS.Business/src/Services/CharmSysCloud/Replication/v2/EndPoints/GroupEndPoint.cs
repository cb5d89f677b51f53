/*
 * Replicates store groups: it maps between the Group entity and StoreGroupDto, and the base
 * endpoint does the replication work for ReplicatedEntityType.Group.
 */
using Galtefen.Framework.Business;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    
    
    public class GroupEndPoint : ReplicationMetadataEndPoint<Group, 
            StoreGroupDto>
    {
        
        private IAppSession _appSession;
        
        public GroupEndPoint(IAppSession appSession, IReplicationService repService) : 
                base(repService, ReplicatedEntityType.Group, appSession)
        {
            this._appSession = appSession;
        }
        
        /// <summary>
        /// Copies the Gid and Name into the DTO sent out.
        /// </summary>
        public override StoreGroupDto GetDtoFromEntity(Group entity)
        {
            return new StoreGroupDto {
                        Gid = entity.Gid,
                        Name = entity.Name
                    };
        }
        
        /// <summary>
        /// Only Name is written back. The Gid that identifies the entity is left as it is.
        /// </summary>
        public override void MapEntityFromDto(Group entity, StoreGroupDto dto)
        {
            entity.Name = dto.Name;
        }
    }
}
