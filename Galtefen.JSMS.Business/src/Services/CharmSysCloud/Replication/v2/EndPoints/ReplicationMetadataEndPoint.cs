/*
 * Serves one replicated entity type to a replication peer: it reads local rows and their revision
 * log into DTOs, applies incoming DTOs to local rows, pages rows by id, and passes status and
 * revision-list queries to the replication service under this endpoint's entity type. Subclasses
 * supply the two mapping methods between entity and DTO; everything else works through them and
 * through the query root from DataSource. Each read opens its own unit of work from the app
 * session. Writes open one unit of work per incoming DTO. Validation updates are not supported and
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Framework.Business;
using DevExpress.Xpo;
using Galtefen.Charm.Replication;
using Galtefen.Charm.Replication.Common;
using Galtefen.Charm.Replication.Local;
using Galtefen.Charm.Replication.Protocol.API;
using Galtefen.Charm.Replication.Protocol.Objects;
using Galtefen.Framework.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Replication;
using ReplicationRevisionList =
    System.Collections.Generic.IEnumerable<
        Galtefen.Charm.Replication.Protocol.Objects.ReplicatedEntityRevision>;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    public abstract class ReplicationMetadataEndPoint<TLocalEntityType, TDtoType> :
        IReplicationEndPoint<TDtoType>, IReplicationMetadataEndPoint
        where TLocalEntityType : ReplicatedEntityBO
        where TDtoType : class
    {
        /// <summary>
        /// Status and revision-list calls go to this service, always keyed by _entityType.
        /// </summary>
        private readonly IReplicationService _repService;
        /// <summary>
        /// Fixed at construction; it filters revision-log rows in GetEntities and keys every call
        /// to the replication service.
        /// </summary>
        private readonly ReplicatedEntityType _entityType;
        private readonly IAppSession _appSession;

        /// <summary>
        /// Used by GetEntities and GetRange to turn a loaded entity into the DTO sent to the peer.
        /// </summary>
        public abstract TDtoType GetDtoFromEntity(TLocalEntityType entity);
        /// <summary>
        /// Called only for the UpdateEntity action, after any new Rev and RevTime have been set on
        /// the entity.
        /// </summary>
        public abstract void MapEntityFromDto(TLocalEntityType entity, TDtoType dto);

        protected ReplicationMetadataEndPoint(IReplicationService repService, 
            ReplicatedEntityType entityType, IAppSession appSession)
        {
            _repService = repService;
            _entityType = entityType;
            _appSession = appSession;
        }

        /// <summary>
        /// All entity queries start here, bound to the caller's unit of work, so results belong to
        /// that unit of work's lifetime.
        /// </summary>
        protected IQueryable<TLocalEntityType> DataSource(UnitOfWork uow)
        {
            return uow.Query<TLocalEntityType>();
        }

        protected ReplicatedEntityType EntityType => _entityType;

        public ReplicationSourceType SourceType => ReplicationSourceType.Object;

        /// <summary>
        /// An iterator, so nothing runs until the result is enumerated, and the unit of work stays
        /// open until enumeration ends or the enumerator is disposed. Results follow the order of
        /// gids, and a duplicate gid yields a duplicate DTO.
        /// </summary>
        public IEnumerable<ReplicatedEntityDto<TDtoType>> GetEntities(IEnumerable<Guid> gids)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var dataSource = DataSource(uow);

                // gids is enumerated several times here and in the loop below, so a lazy sequence
                // is evaluated again each time.
                var entities = dataSource.Where(p => gids.Contains(p.Gid)).ToList();

                // get entity revisions
                var entityRevisions = uow.Query<ReplicatedEntityRevisionLog>()
                    .Where(rl => gids.Contains(rl.EntityGuid)
                        && (int)rl.EntityType == (int)this.EntityType)
                    .OrderBy(r => r.Rev)
                    .ToList();

                foreach (var gid in gids)
                {
                    var entity = entities.FirstOrDefault(e => e.Gid == gid);
                    // A log row is dropped if its Rev or its RevTime equals the entity's current
                    // value. With no local entity, both sides are null, so every log row with a
                    // non-null Rev and RevTime is kept.
                    var revisions = entityRevisions
                        .Where(l => l.EntityGuid == gid
                            && l.Rev != entity?.Rev && l.RevTime != entity?.RevTime)
                        .Select(l => new ReplicationRevision {Rev = l.Rev, RevTime = l.RevTime})
                        .OrderBy(l => l.Rev)
                        .ToArray();

                    // A gid with no local row and no remaining log rows is not reported at all.
                    if (revisions.Length == 0 && entity == null)
                        continue;

                    if (entity != null)
                    {
                        yield return new ReplicatedEntityDto<TDtoType>
                        {
                            RevisionTree = revisions,
                            Gid = entity.Gid,
                            Rev = entity.Rev,
                            RevTime = entity.RevTime,
                            Entity = this.GetDtoFromEntity(entity)
                        };
                    }
                    else
                    {
                        // Only revision history is known here. The check above guarantees
                        // revisions is non-empty, and it is sorted by Rev, so Last() gives the
                        // highest revision.
                        yield return new ReplicatedEntityDto<TDtoType>
                        {
                            RevisionTree = revisions,
                            Gid = gid,
                            Rev = revisions.Last().Rev,
                            RevTime = revisions.Last().RevTime,
                            Entity = (TDtoType)(object)null // only revisions, not entity
                        };
                    }
                   
                }
            }
        }

        /// <summary>
        /// Each DTO is committed in its own unit of work, so DTOs handled before a failing one stay
        /// saved.
        /// </summary>
        public void UpdateEntities(IEnumerable<ReplicatedEntityDto<TDtoType>> entities)
        {
            foreach (var dto in entities)
            {
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    var dataSource = DataSource(uow);
                    var entity = dataSource.FirstOrDefault(p => p.Gid == dto.Gid);

                    // The helper compares the incoming DTO with the local row (null if absent) and
                    // decides the action and whether the revision moves.
                    var whatToDo = ReplicationHelper.WhatDoIDoWithThis(dto, entity);

                    if (whatToDo.Action == ReplicationCheckResult.ReplicationResultAction.DoNothing)
                        continue;

                    if (entity == null)
                    {
                        // Relies on TLocalEntityType having a public constructor that takes the
                        // unit of work; without one, Activator throws.
                        entity = (TLocalEntityType) Activator.CreateInstance(typeof(TLocalEntityType), uow);
                        entity.Gid = dto.Gid;
                    }

                    // must be done before save/delete due to rule hooks
                    entity.IsReplicatedCopy = true;

                    // The revision is set before any mapping or delete, so the committed row
                    // carries the new Rev and RevTime.
                    if (whatToDo.UpdateRev)
                    {
                        entity.Rev = whatToDo.NewRev;
                        entity.RevTime = whatToDo.NewRevTime;
                    }

                    switch (whatToDo.Action)
                    {
                        case ReplicationCheckResult.ReplicationResultAction.UpdateEntity:
                            MapEntityFromDto(entity, dto.Entity);
                            break;
                        // Nothing is mapped from the DTO. Only Gid, the replicated-copy flag and
                        // any new revision reach the commit.
                        case ReplicationCheckResult.ReplicationResultAction.CreateEntity:
                            break;
                        case ReplicationCheckResult.ReplicationResultAction.DeleteEntity:
                            entity.Delete();
                            break;
                        // Any other action skips the commit, so the changes made above are not
                        // saved when the unit of work is disposed.
                        default:
                            continue;
                    }

                    uow.CommitChanges();
                }
            }
        }

        public ReplicationLinkStatus GetStatus()
        {
            // Status is kept by the replication service per entity type, not computed here.
            return _repService.GetStatus(_entityType);
        }

        /// <summary>
        /// Paging goes by id, not by position: startAt is an inclusive lower id bound and lastId an
        /// optional inclusive upper bound. Rows are ordered by id before Take, so a page holds the
        /// lowest ids in the window.
        /// </summary>
        public ReplicationListResult List(int startAt, int take, int? lastId = null)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var dataSource = DataSource(uow);
                // Example: startAt 10, take 3, lastId null, with rows whose ids are 10, 12, 15 and
                // 20, returns 10, 12 and 15, giving FirstId 10 and LastId 15.
                var entityList = dataSource.Where(d => 
                        (d.id >= startAt) && (lastId == null || ((int?) d.id <= lastId)))
                    .OrderBy(d => d.id).Take(take).ToList();

                // The revision list is re-sorted by Gid, so its order is not the id order used for
                // paging.
                var revisions = entityList.Select(re => new ReplicatedEntityRevision()
                {
                    Gid = re.Gid,
                    Rev = re.Rev,
                    RevTime = re.RevTime
                }).OrderBy(
                    g => g.Gid).ToList();

                // An empty page reports 0 for both FirstId and LastId.
                return new ReplicationListResult()
                {
                    Revisions = revisions,
                    FirstId = entityList.Any() ? entityList.Min(i => i.id) : 0,
                    LastId = entityList.Any() ? entityList.Max(i => i.id) : 0
                };
            }
        }

        public IEnumerable<ReplicatedEntityRevisionDetails> Revisions(
            ReplicationRevisionListRequest request)
        {
            // Only SinceSequenceNumber and BatchSize from the request are used.
            return _repService.GetRevisionListSummaryFor(EntityType, request.SinceSequenceNumber,
                request.BatchSize);
        }

        public IEnumerable<Guid> PresendCheck(ReplicationRevisionList items)
        {
            // Returns the gids of the offered revisions that the service reports as needing an
            // update at the destination.
            return _repService.GetItemsDestinationNeedsUpdated(EntityType, items);
        }

        public ReplicationLinkStatus UpdateStatus(ReplicationCheckpoint checkpoint)
        {
            return _repService.UpdateStatus(EntityType, checkpoint);
        }

        /// <summary>
        /// Uses the same id window and ordering as List, but returns mapped DTOs in id order
        /// instead of revision summaries.
        /// </summary>
        public ReplicationGetRangeResult<TDtoType> GetRange(int startAt, int take, int? lastId = null)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var dataSource = DataSource(uow);
                var entityList = dataSource.Where(d => 
                        (d.id >= startAt) && (lastId == null || ((int?) d.id <= lastId)))
                    .OrderBy(d => d.id).Take(take).ToList();
                return new ReplicationGetRangeResult<TDtoType>()
                {
                    FirstId = entityList.Any() ? entityList.Min(e => e.id) : 0,
                    LastId = entityList.Any() ? entityList.Max(e => e.id) : 0,
                    Entities = entityList.Select(GetDtoFromEntity).ToList()
                };
            }
        }

        public void UpdateValidation(ReplicationValidationCheckpoint checkpoint)
        {
            // Always throws NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
