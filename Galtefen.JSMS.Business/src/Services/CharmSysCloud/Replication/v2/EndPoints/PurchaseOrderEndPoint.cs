/*
 * Connects PurchaseOrder entities to the generic replication metadata endpoint in the same way as
 * the other endpoints, under the PURORD replicated entity type. Conversion in both directions is
 * handed to the entity's own Charm object methods, so this class holds no mapping rules of its
 * own.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.DTO.Ipad;
using Galtefen.Framework.Business;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Objects;
using Galtefen.Charm.Objects.DTO;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    public class PurchaseOrderEndPoint : ReplicationMetadataEndPoint<PurchaseOrder, StorePurchaseOrderDto>
    {
        IAppSession _appSession;
        /// <summary>
        /// The session goes to the base constructor and is also kept in this class's own field.
        /// </summary>
        public PurchaseOrderEndPoint(IAppSession appSession, IReplicationService repService) : base(repService, ReplicatedEntityType.PURORD, appSession)
        {
            _appSession = appSession;
        }

        /// <summary>
        /// Builds the outgoing DTO from the purchase order through AsCharmObject.
        /// </summary>
        public override StorePurchaseOrderDto GetDtoFromEntity(PurchaseOrder entity)
        {
            return entity.AsCharmObject();
        }

        /// <summary>
        /// Applies the incoming DTO onto the existing purchase order rather than creating a new
        /// one.
        /// </summary>
        public override void MapEntityFromDto(PurchaseOrder entity, StorePurchaseOrderDto dto)
        {
            entity.UpdateFromCharmObject(dto);
        }
    }
}
