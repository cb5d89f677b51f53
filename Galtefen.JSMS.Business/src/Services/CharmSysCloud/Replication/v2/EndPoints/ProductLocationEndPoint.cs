/*
 * Bridges stored ProductLocation entities and StoreProductLocationDto objects under the
 * ProductLocation replication tag, and the entity does both conversion directions.
 */
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    public class ProductLocationEndPoint : ReplicationMetadataEndPoint<ProductLocation, StoreProductLocationDto>
    {
        IAppSession _appSession;
        public ProductLocationEndPoint(IAppSession appSession, IReplicationService repService) : base(repService, ReplicatedEntityType.ProductLocation,appSession)
        {
            this._appSession = appSession;
        }

        /// <summary>
        /// Outgoing direction: the entity converts itself with AsCharmObject.
        /// </summary>
        public override StoreProductLocationDto GetDtoFromEntity(ProductLocation entity)
        {
            return entity.AsCharmObject();
        }

        /// <summary>
        /// Incoming direction: the DTO's fields are copied onto the existing entity in place.
        /// </summary>
        public override void MapEntityFromDto(ProductLocation entity, StoreProductLocationDto dto)
        {
            entity.UpdateFromCharmObject(dto);
        }
    }
}
