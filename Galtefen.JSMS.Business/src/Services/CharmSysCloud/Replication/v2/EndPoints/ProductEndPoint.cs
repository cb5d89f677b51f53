/*
 * Bridges stored Product entities and StoreProductDto objects under the PRODUCTMASTER replication
 * tag, and the entity does both conversions.
 */
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    public class ProductEndPoint : ReplicationMetadataEndPoint<Product, StoreProductDto>
    {
        IAppSession _appSession;
        /// <summary>
        /// The session goes to the base class and is also kept in a field here.
        /// </summary>
        public ProductEndPoint(IAppSession appSession, IReplicationService repService) : base(repService, ReplicatedEntityType.PRODUCTMASTER,appSession)
        {
            this._appSession = appSession;
        }

        public override StoreProductDto GetDtoFromEntity(Product entity)
        {
            return entity.AsCharmObject();
        }

        /// <summary>
        /// Updates the given entity in place from the DTO; this method commits nothing itself.
        /// </summary>
        public override void MapEntityFromDto(Product entity, StoreProductDto dto)
        {
            entity.UpdateFromCharmObject(dto);


        }
    }
}
