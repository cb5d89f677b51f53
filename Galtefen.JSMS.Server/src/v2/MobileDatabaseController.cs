/*
 * Serves the mobile client's copy of reference data over HTTP, either as a full replacement
 * snapshot or as a delta since a given replication sequence. DeltaSnapshot reads RepV3EntityStatus
 * rows whose Seq is above the client's sequence. It falls back to CurrentSnapshot when more than
 * 1000 have changed. Otherwise it builds each entity list through GetMobileDtosFor, which combines
 * freshly projected DTOs for changed entities with tombstone DTOs for deleted ones. Both endpoints
 * return a MobileDatabaseSnapshot as camel-case JSON, and its Sequence is the value the client
 * sends back to ask for the next delta.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Interfaces.DTO.v21;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Model.Lookups;
using System.Web.Http;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Model.Replication.v3;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Server.OwinSelfHosting;
using System.Linq.Expressions;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Server.Controllers.v2
{

    [RoutePrefix( "v2/mobileDatabase" )]
    [AuthorizationFilter]
	public class MobileDatabaseController : ApiController
	{
        /// <summary>
        /// Injected session; each request opens its own unit of work from it and disposes it before
        /// returning.
        /// </summary>
        private IAppSession _appSession;

        public MobileDatabaseController( IAppSession session )
        {
            _appSession = session;
        }


        [HttpGet]
        [Route( "deltaSnapshot/{sequence}" )]
        public IHttpActionResult DeltaSnapshot( int sequence)
        {
            using ( var uow = _appSession.BeginUnitOfWork() )
            {
                // The count runs in the database before any rows are loaded. For example, sequence
                // 500 with 1200 newer status rows gives 1200 > 1000 and a full snapshot, while
                // exactly 1000 still takes the delta path.
                int count = uow.Query<RepV3EntityStatus>().Count( es => es.Seq > sequence );
                if ( count > 1000 )
                {
                    // CurrentSnapshot opens a second unit of work while this one is still open.
                    // Its result has IsReplacement set, so the client discards its data rather
                    // than merging.
                    return CurrentSnapshot();
                }
                // Materialized once because the same list is handed to every GetMobileDtosFor call
                // below.
                var snapshotEntities = uow.Query<RepV3EntityStatus>().Where( es => es.Seq > sequence ).ToList();
                var dto = new MobileDatabaseSnapshot();
                if ( snapshotEntities.Count == 0)
                {
                    // With nothing newer, the client's own sequence is echoed back so its next
                    // request starts from the same point. No entity arrays are assigned.
                    dto.Sequence = sequence;
                    return Json( dto, ViewHelpers.CamelCase );
                }

                // The highest Seq seen becomes the new watermark; statuses with Seq 501, 503 and
                // 510 give 510.
                dto.Sequence = snapshotEntities.Max( i => i.Seq );
                // False tells the client to merge these rows into what it already holds.
                dto.IsReplacement = false;
                // Each call picks its own rows out of the shared status list by
                // ReplicatedEntityType. A property name need not match its entity:
                // TransactionClasses below is filled from InvoiceClass.
                dto.Books = GetMobileDtosFor( uow, ReplicatedEntityType.Book, snapshotEntities, ( IQueryable<Book> x ) => x.ProjectAsMobileDto() );
                dto.Cities = GetMobileDtosFor( uow, ReplicatedEntityType.City, snapshotEntities, ( IQueryable<City> x ) => x.ProjectAsMobileDto() );
                dto.CitiesInternational = GetMobileDtosFor( uow, ReplicatedEntityType.CityInternational, snapshotEntities, ( IQueryable<CityInternational> x ) => x.ProjectAsMobileDto() );
                dto.Countries = GetMobileDtosFor( uow, ReplicatedEntityType.Country, snapshotEntities, ( IQueryable<Country> x ) => x.ProjectAsMobileDto() );
                dto.CustomerIdDocumentTypes = GetMobileDtosFor( uow, ReplicatedEntityType.CustomerIdDocumentType, snapshotEntities, ( IQueryable<CustomerIdDocumentType> x ) => x.ProjectAsMobileDto() );
                dto.CustomerTaxTypes = GetMobileDtosFor( uow, ReplicatedEntityType.CustomerTaxType, snapshotEntities, ( IQueryable<CustomerTaxType> x ) => x.ProjectAsMobileDto() );
                dto.OtherPaymentTypes = GetMobileDtosFor( uow, ReplicatedEntityType.OtherPaymentType, snapshotEntities, ( IQueryable<OtherPaymentType> x ) => x.ProjectAsMobileDto() );
                dto.PhoneTypes = GetMobileDtosFor( uow, ReplicatedEntityType.PhoneType, snapshotEntities, ( IQueryable<PhoneType> x ) => x.ProjectAsMobileDto() );
                dto.Provinces = GetMobileDtosFor( uow, ReplicatedEntityType.Province, snapshotEntities, ( IQueryable<Province> x ) => x.ProjectAsMobileDto() );
                dto.ProductLocations = GetMobileDtosFor( uow, ReplicatedEntityType.ProductLocation, snapshotEntities, ( IQueryable<ProductLocation> x ) => x.ProjectAsMobileDto() );
                dto.States = GetMobileDtosFor( uow, ReplicatedEntityType.State, snapshotEntities, ( IQueryable<State> x ) => x.ProjectAsMobileDto() );
                dto.SystemSettings = GetMobileDtosFor( uow, ReplicatedEntityType.SystemSetting, snapshotEntities, ( IQueryable<SystemSetting> x ) => x.ProjectAsMobileDto() );
                dto.TenderTypes = GetMobileDtosFor( uow, ReplicatedEntityType.TenderType, snapshotEntities, ( IQueryable<TenderType> x ) => x.ProjectAsMobileDto() );
                dto.TransactionClasses = GetMobileDtosFor( uow, ReplicatedEntityType.InvoiceClass, snapshotEntities, ( IQueryable<InvoiceClass> x ) => x.ProjectAsMobileDto() );
                dto.Products = GetMobileDtosFor( uow, ReplicatedEntityType.Product, snapshotEntities, ( IQueryable<Product> x ) => x.ProjectAsMobileDto() );
                dto.AllowedInternationalAddressCombinations = GetMobileDtosFor(uow, ReplicatedEntityType.AllowedInternationalAddressCombinations, snapshotEntities, ( IQueryable<Galtefen.JSMS.Business.Model.AllowedInternationalAddressCombinations> x ) => x.ProjectAsMobileDto());
                dto.Municipalities = GetMobileDtosFor(uow, ReplicatedEntityType.Municipalities, snapshotEntities, ( IQueryable<Galtefen.JSMS.Business.Model.Municipalities> x ) => x.ProjectAsMobileDto());
                return Json( dto, ViewHelpers.CamelCase );
            }
        }


        public TMobileDTO[] GetMobileDtosFor<TEntity, TMobileDTO>( Session uow, ReplicatedEntityType entityType, IEnumerable<RepV3EntityStatus> items,
            Func<IQueryable<TEntity>, IQueryable<TMobileDTO>> projector )
                where TEntity : BaseDO
                where TMobileDTO : IReplicatedMobileDto, new()
        {
            // Avoids enumerating the caller's sequence more than once. An array is reused as is;
            // the List passed by DeltaSnapshot is copied.
            var entityStatuses = items as RepV3EntityStatus[] ?? items.ToArray();
            // Deferred: the ids are only read when the entity query below executes, and only live
            // (not deleted) statuses of this entity type count.
            var entityIdList = entityStatuses.Where( es => es.EntityType == entityType && es.Deleted == false ).Select( v => v.EntityId );
            // Status rows whose entity no longer exists simply match nothing, so they drop out
            // silently instead of failing.
            var refreshables =
                from entity in uow.Query<TEntity>()
                where entityIdList.Contains( entity.id )
                select entity;


            // The projector turns the entity query into a DTO query; ToArray is where the database
            // is actually read.
            var refreshableList = projector( refreshables ).ToArray();


            // Deleted entities are not looked up, since their rows may be gone. Each tombstone is
            // built from the status row alone, with Id and Deleted set and every other field left
            // at its default.
            var toBeDeleted = (
                entityStatuses.Where( es => es.EntityType == entityType && es.Deleted ) ).Select(
                    es => new TMobileDTO
                    {
                        Id = es.EntityId,
                        Deleted = true
                    } ).ToArray();

            // Refreshed DTOs come first and tombstones after. Union drops any entry equal to one
            // already emitted under the DTO type's equality.
            return refreshableList.Union( toBeDeleted ).ToArray();

        }

        /// <summary>
        /// Full snapshot of every replicated entity type, also used by DeltaSnapshot when the
        /// backlog is too large.
        /// </summary>
        [HttpGet]
        [Route( "currentSnapshot" )]
        public IHttpActionResult CurrentSnapshot()
        {
            var msDto = new MobileDatabaseSnapshot();
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                // Read before the entity queries, so the watermark never runs ahead of the data
                // sent. A null scalar becomes 0.
                msDto.Sequence = Convert.ToInt32( uow.ExecuteScalar( "select max(seq) from RepV3EntityStatus" ) ?? 0 );

                // True tells the client to replace its whole local copy with these arrays.
                msDto.IsReplacement = true;

                // Every full-snapshot array is sorted by Id, unlike the delta arrays, which keep
                // refresh-then-tombstone order.
                msDto.Products = uow.Query<Product>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.TenderTypes = uow.Query<TenderType>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.ProductLocations = uow.Query<ProductLocation>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.SystemSettings = uow.Query<SystemSetting>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.PhoneTypes = uow.Query<PhoneType>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.TransactionClasses = uow.Query<InvoiceClass>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();

                msDto.OtherPaymentTypes = uow.Query<OtherPaymentType>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.Books = uow.Query<Book>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.Cities = uow.Query<City>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.CitiesInternational = uow.Query<CityInternational>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.Countries = uow.Query<Country>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.CustomerIdDocumentTypes = uow.Query<CustomerIdDocumentType>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.CustomerTaxTypes = uow.Query<CustomerTaxType>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.Provinces = uow.Query<Province>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.States = uow.Query<State>().ProjectAsMobileDto().OrderBy( mdto => mdto.Id ).ToArray();
                msDto.AllowedInternationalAddressCombinations = uow.Query<Galtefen.JSMS.Business.Model.AllowedInternationalAddressCombinations>().ProjectAsMobileDto().OrderBy(mdto => mdto.Id).ToArray();
                msDto.Municipalities = uow.Query<Galtefen.JSMS.Business.Model.Municipalities>().ProjectAsMobileDto().OrderBy(mdto => mdto.Id).ToArray();

                // All arrays were materialized by ToArray above, so the result holds no live query
                // on the unit of work being disposed.
                return Json( msDto, ViewHelpers.CamelCase );
            }
        }


	}
}
