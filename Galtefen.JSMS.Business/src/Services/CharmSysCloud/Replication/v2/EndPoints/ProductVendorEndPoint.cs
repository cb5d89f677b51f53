/*
 * Bridges stored ProductVendor entities and StoreProductVendorDto objects for replication, passing
 * the session and an entity type tag to the base class and leaving both conversions to the entity.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication.Protocol.Objects;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    public class ProductVendorEndPoint : ReplicationMetadataEndPoint<ProductVendor, StoreProductVendorDto>
    {
        IAppSession _appSession;
        public ProductVendorEndPoint(IAppSession appSession, IReplicationService repService) : base(repService, ReplicatedEntityType.PURCHASEORDERHEADER,appSession)
        {
            this._appSession = appSession;
        }

        /// <summary>
        /// The entity produces its own StoreProductVendorDto.
        /// </summary>
        public override StoreProductVendorDto GetDtoFromEntity(ProductVendor entity)
        {
           return  entity.AsCharmObject();
        }

        /// <summary>
        /// Overwrites the entity's fields from the DTO in place; nothing is saved here.
        /// </summary>
        public override void MapEntityFromDto(ProductVendor entity, StoreProductVendorDto dto)
        {
           entity.UpdateFromCharmObject(dto);
        }
    }
}
