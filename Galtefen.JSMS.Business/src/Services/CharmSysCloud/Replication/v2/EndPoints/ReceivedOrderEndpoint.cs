/*
 * Bridges stored ReceivedOrder entities and StoreReceivedOrderDto objects under the REC_Order
 * replication tag, and the entity converts itself in each direction.
 */
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    public class ReceivedOrderEndpoint : ReplicationMetadataEndPoint<ReceivedOrder, StoreReceivedOrderDto>
    {
        IAppSession _appSession;
        public ReceivedOrderEndpoint(IAppSession appSession, IReplicationService repService) : base(repService, ReplicatedEntityType.REC_Order,appSession)
        {
            this._appSession = appSession;
        }

        /// <summary>
        /// Outgoing direction: the entity's AsCharmObject builds the DTO.
        /// </summary>
        public override StoreReceivedOrderDto GetDtoFromEntity(ReceivedOrder entity)
        {
            return entity.AsCharmObject();
        }

        /// <summary>
        /// Incoming direction: the DTO is applied onto an entity the caller supplies, in place.
        /// </summary>
        public override void MapEntityFromDto(ReceivedOrder entity, StoreReceivedOrderDto dto)
        {
            entity.UpdateFromCharmObject(dto);
        }
    }
}
