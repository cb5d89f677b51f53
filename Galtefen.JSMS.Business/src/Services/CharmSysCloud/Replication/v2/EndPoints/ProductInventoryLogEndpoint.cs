/*
 * Bridges ProductInventoryLog entities and their DTOs for replication and adds two read queries
 * over the logs: per-day totals across a date range, and all rows of a single day. Each query
 * opens its own unit of work and materialises its results before disposing it.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication.Protocol.Objects;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    public class ProductInventoryLogEndpoint : ReplicationMetadataEndPoint<ProductInventoryLog, StoreProductInventoryLogDto>
    {
        IAppSession _appSession;
        public ProductInventoryLogEndpoint(IAppSession appSession, IReplicationService repService) : base(repService, ReplicatedEntityType.ProductInventoryLog,appSession)
        {
            this._appSession = appSession;
        }

        public override StoreProductInventoryLogDto GetDtoFromEntity(ProductInventoryLog entity)
        {
            return entity.AsCharmObject();
        }

        /// <summary>
        /// Compares calendar days only, with both ends inclusive, so a fromDate at 15:00 still
        /// includes logs created at 08:00 that day. Each day yields one row with summed quantities,
        /// summed Rev and a row count.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ReplicatedEntitySummaryDto> Summary(DateTime fromDate, DateTime toDate)
        {
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                // The first ToList runs the grouped query. Each day's text summary is then built
                // in memory from ToString, and the second ToList builds the list before the unit
                // of work is disposed.
                return uow.Query<ProductInventoryLog>()
                    .Where(x => x.createdTime.Date >= fromDate.Date && x.createdTime.Date <= toDate.Date)
                    .GroupBy(x => x.createdTime.Date)
                    .Select(x => new StoreProductInventoryLogDailySummaryDto()
                    {
                        CreatedDate = x.Key,
                        QtyOnHand = x.Sum(d => d.qtyOnHand),
                        QtyOnHandReserved = x.Sum(d => d.qtyOnHandReserved),
                        QtyOnOrder = x.Sum(d => d.qtyOnOrder),
                        QtyOnOrderReserved = x.Sum(d => d.qtyOnOrderReserved),
                        RevSum = x.Sum(d => d.Rev),
                        Total = x.Count()
                    })
                    .ToList()
                    .Select(x => new ReplicatedEntitySummaryDto()
                    {
                        ReportDate = x.CreatedDate,
                        Summary = x.ToString()
                    })
                    .ToList();

            }
        }
        /// <summary>
        /// Returns all logs created on reportDate's calendar day; they are loaded as entities first
        /// and then converted to DTOs in memory.
        /// </summary>
        public System.Collections.Generic.IEnumerable<StoreProductInventoryLogDto> ReportDate(DateTime reportDate)
        {
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                return uow.Query<ProductInventoryLog>()
                    .Where(x => x.createdTime.Date == reportDate.Date)
                    .ToList()
                    .Select(x => x.AsCharmObject())
                    .ToList();

            }

        }

        public override void MapEntityFromDto(ProductInventoryLog entity, StoreProductInventoryLogDto dto)
        {
            entity.UpdateFromCharmObject(dto);
        }
    }
}
