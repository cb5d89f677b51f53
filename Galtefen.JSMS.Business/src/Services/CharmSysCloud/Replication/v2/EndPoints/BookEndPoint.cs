/*
 * Connects Book entities to the generic replication metadata endpoint, tagged with the ISTBOK
 * replicated entity type given to the base constructor. It supplies only the two conversions the
 * base class works with: a Book becomes a StoreBookDto, and a StoreBookDto is applied onto an
 * existing Book.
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
    public class BookEndPoint : ReplicationMetadataEndPoint<Book, StoreBookDto>
    {
        IAppSession _appSession;
        public BookEndPoint(IAppSession appSession, IReplicationService repService) : base(repService, ReplicatedEntityType.ISTBOK, appSession)
        {
            _appSession = appSession;

        }

        /// <summary>
        /// The DTO comes entirely from the entity's own AsCharmObject conversion.
        /// </summary>
        public override StoreBookDto GetDtoFromEntity(Book entity)
        {
            return entity.AsCharmObject();
        }

        /// <summary>
        /// Returns nothing, so the update lands on the Book instance the caller passed in.
        /// </summary>
        public override void MapEntityFromDto(Book entity, StoreBookDto dto)
        {
            entity.UpdateFromCharmObject(dto);

        }
    }
}
