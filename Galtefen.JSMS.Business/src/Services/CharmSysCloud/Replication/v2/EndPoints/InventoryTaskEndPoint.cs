/*
 * Bridges stored InventoryTask entities and StoreInventoryTaskDto objects for replication: it
 * hands the INV_TASK tag and the session to the shared base class, and the entity does the
 * conversion in both directions.
 */
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    public class InventoryTaskEndPoint : ReplicationMetadataEndPoint<InventoryTask, StoreInventoryTaskDto>
    {
        IAppSession _appSession;
        public InventoryTaskEndPoint(IAppSession appSession, IReplicationService repService) : base(repService, ReplicatedEntityType.INV_TASK,appSession)
        {
            this._appSession = appSession;
        }

        /// <summary>
        /// Outgoing direction: the entity's own AsCharmObject conversion builds the DTO.
        /// </summary>
        public override StoreInventoryTaskDto GetDtoFromEntity(InventoryTask entity)
        {
            return entity.AsCharmObject();
        }

        public override void MapEntityFromDto(InventoryTask entity, StoreInventoryTaskDto dto)
        {
            entity.UpdateFromCharmObject(dto);
        }
    }
}
