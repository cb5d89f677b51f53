/*
 * Serves the local side of replication for each entity type from the XPO database, reporting
 * itself as the STORE source. Each method opens its own unit of work, so calls share no session
 * state beyond the injected session, mapper and this computer's GUID string. Link status rows are
 * looked up by entity type plus that GUID, created on demand, and mapped into
 * ReplicationLinkStatus responses whose current sequence is the highest revision log id for the
 * type. Revision lists come from the latest-revision log, and the needs-update check compares
 * incoming Gid, Rev and RevTime against local entities, skipping items deleted locally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication;
using Galtefen.Charm.Replication.Common;
using Galtefen.Charm.Replication.Local;
using Galtefen.Charm.Replication.Protocol.API;
using Galtefen.Charm.Replication.Protocol.Objects;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model.Base;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Replication;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication
{
    public class ReplicationService : IReplicationService
    {
        IAppSession _dataSession;
        /// <summary>
        /// Null when the configuration has no ComputerGuid; status lookups then match rows whose
        /// SourceComputerGuid is null.
        /// </summary>
        string _myGuid;

        AutoMapper.IMappingEngine _mapper;

        public ReplicationService(IAppSession session, ICharmConfigurationService configProvider, AutoMapper.IMappingEngine mapper)
        {
            _dataSession = session;
            _mapper = mapper;
            _myGuid = configProvider.Config.ComputerGuid.HasValue
                ? configProvider.Config.ComputerGuid.Value.ToString()
                : null;
        }

        /// <summary>
        /// Maps an entity type to the query over its persistent class; PRODUCT_NOTIFY_CHANGE_VENDOR
        /// and PRODUCT_VENDOR both read ProductVendor rows, and any type not listed throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private IQueryable<ReplicatedEntityBO> Query(UnitOfWork uow, ReplicatedEntityType type)
        {
            switch (type)
            {
                case ReplicatedEntityType.PURCHASE_ORDER:
                    return uow.Query<PurchaseOrder>();
                case ReplicatedEntityType.PRODUCT_VENDOR:
                    return uow.Query<ProductVendor>();
                case ReplicatedEntityType.PRODUCT_INVENTORY_ADJUSTMENT:
                    return uow.Query<ProductInventoryAdjustment>();
                case ReplicatedEntityType.PRODUCT_NOTIFY_CHANGE_VENDOR:
                    return uow.Query<ProductVendor>();
                case ReplicatedEntityType.PRODUCT_INVENTORY_LOG:
                    return uow.Query<ProductInventoryLog>();
				case ReplicatedEntityType.OTHER_PAYMENT_TYPE:
					return uow.Query<OtherPaymentType>();
				case ReplicatedEntityType.BOOKING:
					return uow.Query<Book>();
				case ReplicatedEntityType.PRODUCT:
					return uow.Query<Product>();
				default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        public ReplicationLinkStatus GetStatus(ReplicatedEntityType entityType)
        {
            using (var uow = _dataSession.BeginUnitOfWork())
            {
                var status = uow.Query<CloudReplicationLinkStatus>()
                    .FirstOrDefault(rls => rls.EntityType == entityType && rls.SourceComputerGuid == _myGuid);
                // This method never calls CommitChanges, so a status created here only supplies
                // default values for the mapped response.
                if (status == null)
                {
                    status = new CloudReplicationLinkStatus(uow) { EntityType = entityType, SourceComputerGuid = _myGuid };
                }

                var response = _mapper.Map<ReplicationLinkStatus>(status);
                // The current sequence is the highest revision log id for this entity type across
                // all entities.
                response.StatusSourceCurrentSequence =
                    uow.Query<ReplicatedEntityRevisionLog>()
                        .Where(log => log.EntityType == entityType)
                        .Max(log => log.id);
                response.StatusSource = ReplicationSourceType.STORE;
                return response;
            }
        }

        /// <summary>
        /// Reads log entries with Id strictly greater than sinceSequenceNumber in ascending order,
        /// at most batchSize of them; since 25 with batch 20 returns entries from id 26 upward.
        /// </summary>
        public IEnumerable<ReplicatedEntityRevisionDetails> GetRevisionListSummaryFor(ReplicatedEntityType entityType,
            int sinceSequenceNumber, int batchSize)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            using (var uow = _dataSession.BeginUnitOfWork())
            {
                // The result is returned from inside the using block, so it must not depend on the
                // unit of work after disposal.
                return
                    ReplicationHelper.GetRevisionListSummarized(
                            uow.Query<ReplicatedEntityRevisionLogLatest>()
                                .Where(log => log.EntityType == entityType && log.Id > sinceSequenceNumber)
                                .OrderBy(log => log.Id)
                                .Take(batchSize), batchSize)
                        ;
            }
        }

        /// <summary>
        /// Implemented as an iterator, so the query and unit of work run only when the caller
        /// enumerates the result, and entityRevisions is enumerated more than once.
        /// </summary>
        public IEnumerable<Guid> GetItemsDestinationNeedsUpdated(ReplicatedEntityType entityType,
            IEnumerable<IReplicatedEntityRevision> entityRevisions)
        {
            var sourceList = entityRevisions.Select(s => s.Gid).ToArray();
            using (var uow = _dataSession.BeginUnitOfWork())
            {
                // Loads only local Gid, Rev and RevTime for the incoming Gids, in one query,
                // before the per-item comparison.
                var destinationList =
                    Query(uow, entityType)
                        .Where(i => sourceList.Contains(i.Gid))
                        .Select(
                            i => new ReplicatedEntityRevision() { Gid = i.Gid, Rev = i.Rev, RevTime = i.RevTime })
                        .ToList();

                foreach (var sitem in entityRevisions.ToArray())
                {
                    var ditem = destinationList.FirstOrDefault(d => d.Gid == sitem.Gid);
                    // An item with no local copy whose latest log entry is marked Deleted is
                    // skipped, so a local deletion is not undone by incoming data.
                    if (
                        ditem == null
                        && uow.Query<ReplicatedEntityRevisionLogLatest>()
                            .Where(log => log.EntityType == entityType && log.EntityGuid == sitem.Gid && log.Deleted)
                            .Any())
                    {
                        _logger.Debug($"Item with Gid {sitem.Gid} is deleted locally so we don't want it");
                        continue;
                    }
                    // Any difference counts: an incoming Rev 3 against local Rev 2 is requested, a
                    // matching Rev and RevTime is not, and a missing, not-deleted item is
                    // requested.
                    if (ditem == null || ditem.Rev != sitem.Rev || ditem.RevTime != sitem.RevTime)
                        yield return sitem.Gid;
                }
            }
        }

        public IEnumerable<ReplicatedEntityRevision> List(ReplicatedEntityType entityType)
        {
            using (var uow = _dataSession.BeginUnitOfWork())
            {
                // ToList materialises the projection before the unit of work is disposed.
                return Query(uow, entityType)
                    .Select(re => new ReplicatedEntityRevision() { Gid = re.Gid, Rev = re.Rev, RevTime = re.RevTime })
                    .OrderBy(g => g.Gid)
                    .ToList();

            }

        }

        /// <summary>
        /// Records a checkpoint for either direction on this computer's status row, creating the
        /// row if it does not exist yet.
        /// </summary>
        public ReplicationLinkStatus UpdateStatus(ReplicatedEntityType entityType, IReplicationCheckpoint checkpoint)
        {
            using (var uow = _dataSession.BeginUnitOfWork())
            {
                var status = uow.Query<CloudReplicationLinkStatus>()
                    .FirstOrDefault(c => c.EntityType == entityType && c.SourceComputerGuid == _myGuid);
                if (status == null)
                {
                    status = new CloudReplicationLinkStatus(uow);
                    status.EntityType = entityType;
                    status.SourceComputerGuid = _myGuid;
                }
                // Cloud and store checkpoints are stored separately, matching the two replication
                // directions.
                switch (checkpoint.ReplicationSource)
                {
                    case ReplicationSourceType.CLOUD:
                        status.CheckpointCloudSequence(checkpoint.LastSentSequence);
                        break;
                    case ReplicationSourceType.STORE:
                        status.CheckpointStoreSequence(checkpoint.LastSentSequence);
                        break;
                    // An unknown source throws before CommitChanges, so nothing is saved.
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                uow.CommitChanges();

                // The response is built after the commit, so it reflects the checkpoint just
                // written, with the current sequence computed as in GetStatus.
                var response = _mapper.Map<ReplicationLinkStatus>(status);
                response.StatusSourceCurrentSequence =
                    uow.Query<ReplicatedEntityRevisionLog>()
                        .Where(log => log.EntityType == entityType)
                        .Max(log => log.id);
                response.StatusSource = ReplicationSourceType.STORE;
                return response;
            }
        }
    }
}
