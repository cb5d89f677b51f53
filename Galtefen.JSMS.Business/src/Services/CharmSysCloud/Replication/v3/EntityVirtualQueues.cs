/*
 * Two forward-only cursors walk one entity type in ascending id order: the store's rows through
 * XPO and the cloud's copies through the replication v3 API. Both report CurrentId as
 * Int32.MaxValue once empty, so a caller comparing the two ids can step through them like two
 * sorted lists. Call DoInitialLoad first, then read CurrentEntity and call DoneWithCurrentEntity
 * to advance. The destination queue also collects deletes and updates into a payload that is sent
 * whenever it reaches BatchSize, and by Finished for the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.Helpers;
using Galtefen.Charm.Objects.Replication;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3
{
    /// <summary>
    /// The store's entities of one type in ascending id order, read a batch at a time, for
    /// ReplicationV3EntityValidator. An exhausted queue has CurrentId Int32.MaxValue.
    /// </summary>
    public class SourceEntityVirtualQueue<TSourceEntity> where TSourceEntity : IRepV3EntityReplicatedToSlave
    {
        private readonly IAppSession _appSession;
        private readonly Queue<TSourceEntity> _batch = new Queue<TSourceEntity>();
        /// <summary>
        /// This is the highest id loaded so far, and the next query asks for ids greater than it.
        /// It starts at fromId, so the entity with id fromId itself is never returned.
        /// </summary>
        private int _lastId;
        /// <summary>
        /// This is set once a query returns fewer than BatchSize rows. After that LoadNextBatch
        /// returns at once and issues no more queries.
        /// </summary>
        private bool _exhausted;

        public int BatchSize { get; set; } = 200;

        public SourceEntityVirtualQueue(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public bool HasEntities => _batch.Count > 0;
        public TSourceEntity CurrentEntity => _batch.Count > 0 ? _batch.Peek() : default(TSourceEntity);
        /// <summary>
        /// The constraint is only an interface, so the id is read by casting to BaseDO. An entity
        /// type that does not derive from BaseDO would throw InvalidCastException here.
        /// </summary>
        public int CurrentId => _batch.Count > 0 ? ((BaseDO)(object)_batch.Peek()).id : Int32.MaxValue;

        public Task DoInitialLoad(int fromId)
        {
            _lastId = fromId;
            _exhausted = false;
            _batch.Clear();
            LoadNextBatch();
            return Task.CompletedTask;
        }

        /// <summary>
        /// The queue refills only when the last buffered entity has been dequeued. When nothing
        /// more loads, CurrentId turns to Int32.MaxValue.
        /// </summary>
        public Task DoneWithCurrentEntity()
        {
            if (_batch.Count > 0)
                _batch.Dequeue();
            if (_batch.Count == 0)
                LoadNextBatch();
            return Task.CompletedTask;
        }

        private void LoadNextBatch()
        {
            if (_exhausted)
                return;
            var uow = _appSession.BeginUnitOfWork();
            // Keyset paging: ids above _lastId, ascending, at most BatchSize. For example, with
            // _lastId 0 and BatchSize 200, the first query returns the 200 lowest ids and the next
            // query starts after the 200th of them.
            var items = new XPCollection(uow, typeof(TSourceEntity), new BinaryOperator("id", _lastId, BinaryOperatorType.Greater),
                new SortProperty("id", DevExpress.Xpo.DB.SortingDirection.Ascending)) { TopReturnedObjects = BatchSize };
            var loaded = items.Cast<TSourceEntity>().ToList();
            foreach (var item in loaded)
                _batch.Enqueue(item);
            if (loaded.Count > 0)
                _lastId = ((BaseDO)(object)loaded.Last()).id;
            // If exactly BatchSize rows remain, one more query runs and returns none, and only
            // then is the queue marked exhausted.
            if (loaded.Count < BatchSize)
                _exhausted = true;
        }
    }

    /// <summary>
    /// The cloud's copies of one entity type in ascending master id order, read a batch at a time
    /// from the cloud; the creates, updates and deletes the validator decides are sent back in
    /// payloads of BatchSize, each successful save moving CheckpointId and calling
    /// SucessfullSaveCheckpoint. An exhausted queue has CurrentId Int32.MaxValue.
    /// </summary>
    public class DestEntityVirtualQueue<TDestEntity> where TDestEntity : class, IIdentifiedByMasterId
    {
        private readonly IAppSession _appSession;
        private readonly CharmSysCloudClient _client;
        /// <summary>
        /// The constructor resolves this from the DTO type and throws if none matches, so every
        /// payload entry can carry a type.
        /// </summary>
        private readonly ReplicatedEntityType _entityType;
        private readonly Queue<TDestEntity> _batch = new Queue<TDestEntity>();
        /// <summary>
        /// These are the deletes and updates queued but not yet sent. Save clears them only after
        /// the cloud accepts them.
        /// </summary>
        private readonly List<ReplicationV3DataPayloadDto> _payload = new List<ReplicationV3DataPayloadDto>();
        private int _lastId;
        private bool _exhausted;

        public int BatchSize { get; set; } = 100;
        /// <summary>
        /// This starts at fromId and, after each accepted save, becomes the highest MasterId in
        /// that payload.
        /// </summary>
        public int CheckpointId { get; private set; }
        public Func<Task> SucessfullSaveCheckpoint { get; set; }

        public DestEntityVirtualQueue(IAppSession appSession, CharmSysCloudClient client)
        {
            _appSession = appSession;
            _client = client;
            _entityType = ReplicationHelper.GetEntityTypeForDtoType(typeof(TDestEntity))
                ?? throw new InvalidOperationException($"{typeof(TDestEntity).Name} is no replicated entity type.");
        }

        public bool HasEntities => _batch.Count > 0;
        public TDestEntity CurrentEntity => _batch.Count > 0 ? _batch.Peek() : null;
        public int CurrentId => _batch.Count > 0 ? _batch.Peek().MasterId : Int32.MaxValue;

        public async Task DoInitialLoad(int fromId)
        {
            _lastId = fromId;
            CheckpointId = fromId;
            _exhausted = false;
            _batch.Clear();
            await LoadNextBatch();
        }

        public async Task DoneWithCurrentEntity()
        {
            if (_batch.Count > 0)
                _batch.Dequeue();
            if (_batch.Count == 0)
                await LoadNextBatch();
        }

        /// <summary>
        /// The delete is only queued, with Data null. The entity stays current until the caller
        /// calls DoneWithCurrentEntity.
        /// </summary>
        public async Task DeleteCurrentEntity(CancellationToken token)
        {
            var current = CurrentEntity;
            if (current == null)
                return;
            _payload.Add(new ReplicationV3DataPayloadDto { Type = _entityType, MasterId = current.MasterId, MasterSeq = current.MasterId, Data = null });
            await SaveIfFull(token);
        }

        /// <summary>
        /// The entity is serialized with JsonConvert. It need not be the current entity; the caller
        /// supplies it.
        /// </summary>
        public async Task AddEntityToUpdatePayload(TDestEntity entity, CancellationToken token)
        {
            _payload.Add(new ReplicationV3DataPayloadDto { Type = _entityType, MasterId = entity.MasterId, MasterSeq = entity.MasterId, Data = JsonConvert.SerializeObject(entity) });
            await SaveIfFull(token);
        }

        /// <summary>
        /// Finished sends whatever is left below BatchSize. Without this call, those entries are
        /// never sent.
        /// </summary>
        public async Task Finished(CancellationToken token)
        {
            await Save(token);
        }

        private async Task SaveIfFull(CancellationToken token)
        {
            // With BatchSize 100, the 100th queued entry triggers the send.
            if (_payload.Count >= BatchSize)
                await Save(token);
        }

        private async Task Save(CancellationToken token)
        {
            // An empty payload makes no request and skips the checkpoint callback.
            if (_payload.Count == 0)
                return;
            var linkId = $"validation-{_entityType}";
            var result = await _client.StoreData.ReplicationV3.Store2Cloud.PutItems(_payload.ToList(), linkId, true, token);
            // On a refusal the payload and CheckpointId stay as they were, and the exception
            // reaches the caller.
            if (result.Errored)
                throw new Exception($"Cloud refused the validation payload: {result.ErrorMessage}");
            // Deletes and updates can sit in the payload in any order, so the maximum is taken.
            // For example, MasterIds 40, 12 and 55 give 55.
            CheckpointId = _payload.Max(p => p.MasterId);
            _payload.Clear();
            if (SucessfullSaveCheckpoint != null)
                await SucessfullSaveCheckpoint();
        }

        private async Task LoadNextBatch()
        {
            if (_exhausted)
                return;
            // A null response counts as an empty batch, which marks the queue exhausted.
            var items = (await _client.StoreData.ReplicationV3.Store2Cloud.GetItems<TDestEntity>(_entityType, _lastId, BatchSize))?.ToList()
                ?? new List<TDestEntity>();
            foreach (var item in items)
                _batch.Enqueue(item);
            // The next request starts after the last item's MasterId, so it relies on the items
            // coming back in ascending order.
            if (items.Count > 0)
                _lastId = items.Last().MasterId;
            if (items.Count < BatchSize)
                _exhausted = true;
        }
    }
}
