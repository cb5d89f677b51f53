/*
 * Bridges stored OtherPaymentType entities and StoreOtherPaymentTypeDto objects for replication
 * under the StoreOtherPaymentType tag, with the session passed to the base class and each
 * conversion left to the entity.
 */
using Galtefen.Charm.Objects.DTO.Invoice;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    public class OtherPaymentTypeEndpoint : ReplicationMetadataEndPoint<OtherPaymentType, StoreOtherPaymentTypeDto>
    {
        IAppSession _appSession;
        public OtherPaymentTypeEndpoint(IAppSession appSession, IReplicationService repService) : base(repService, ReplicatedEntityType.StoreOtherPaymentType,appSession)
        {
            this._appSession = appSession;
        }

        public override StoreOtherPaymentTypeDto GetDtoFromEntity(OtherPaymentType entity)
        {
            return entity.AsCharmObject();
        }

        /// <summary>
        /// Incoming direction: UpdateFromCharmObject writes the DTO's values onto the existing
        /// entity in place, and nothing is returned.
        /// </summary>
        public override void MapEntityFromDto(OtherPaymentType entity, StoreOtherPaymentTypeDto dto)
        {
            entity.UpdateFromCharmObject(dto);
        }
    }
}
