/*
 * Pushes the store's recorded entity changes to the cloud in sequence order, in batches of up to
 * 200. CheckAndRunIfNeeded runs only when replication v3 is enabled and no other pass is running,
 * and calls PushNextBatch until a batch sends nothing new or the app shuts down. PushNextBatch
 * reads the last sequence the cloud accepted from RepV3CloudStatus row 1, sends the next changes
 * with each entity's JSON, or null data for a deletion, and saves the sequence the cloud reports.
 * Classes caches, per runner, the map from entity type number to persistent class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using Newtonsoft.Json;
using NLog;
using Galtefen.Charm.Objects.Replication;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Replication.v3;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3
{
    /// <summary>
    /// Sends the store's replication v3 changes to the cloud.
    /// </summary>
    public interface IReplicationV3Store2CloudRunner
    {
        Task CheckAndRunIfNeeded();
    }

    /// <summary>
    /// Pushes the entities recorded in RepV3EntityStatus (by the tables' replication triggers)
    /// whose sequence is above the last one the cloud accepted (RepV3CloudStatus row 1), in
    /// sequence order and in batches, and keeps RepV3CloudStatus at the cloud's answer.
    /// The entity type of a row is matched to the persistent class of the same name that
    /// replicates to the cloud (IRepV3EntityReplicatedToSlave).
    /// </summary>
    public class ReplicationV3Store2CloudRunner : IReplicationV3Store2CloudRunner
    {
        /// <summary>
        /// Link id passed with every PutItems call.
        /// </summary>
        public const string Store2CloudLinkId = "store2cloud";
        private const int BatchSize = 200;

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly IAppSession _appSession;
        private readonly IAppState _appState;
        private readonly ISettingsCoordinator _settings;
        private readonly CharmSysCloudClient _client;
        /// <summary>
        /// One slot, so a single pass runs at a time per runner instance.
        /// </summary>
        private readonly SemaphoreSlim _running = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Built on first use and kept for the runner's lifetime.
        /// </summary>
        private Dictionary<int, XPClassInfo> _classes;

        public ReplicationV3Store2CloudRunner(IAppSession appSession, IAppState appState, ISettingsCoordinator settings, CharmSysCloudClient client)
        {
            _appSession = appSession;
            _appState = appState;
            _settings = settings;
            _client = client;
        }

        public async Task CheckAndRunIfNeeded()
        {
            if (!_settings.system.getSettingAsBool(SettingKeys.skSystemRepV3Enabled, false)) return;
            // one pass at a time; a pass asked for while one runs is skipped
            if (!await _running.WaitAsync(0)) return;
            try
            {
                var token = _appState.AppShuttingDownToken;
                // Each loop turn is one batch; shutdown is checked between batches.
                while (!token.IsCancellationRequested)
                {
                    var pushed = await PushNextBatch(token);
                    // Zero means nothing pending, an error, or no progress, so the pass ends.
                    if (pushed == 0) break;
                }
            }
            finally
            {
                _running.Release();
            }
        }

        private async Task<int> PushNextBatch(CancellationToken token)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Row 1 holds the last sequence the cloud accepted; with no row yet, sending
                // starts above sequence 0.
                var cloudStatus = uow.GetObjectByKey<RepV3CloudStatus>(1);
                var fromSeq = cloudStatus?.CloudSequence ?? 0;
                // Ordering by Seq and taking at most BatchSize keeps batches contiguous, so one
                // saved sequence marks exactly what was sent.
                var changes = uow.Query<RepV3EntityStatus>().Where(s => s.Seq > fromSeq)
                    .OrderBy(s => s.Seq).Take(BatchSize).ToList();
                if (changes.Count == 0) return 0;

                var payloads = new ReplicationV3PayloadList();
                foreach (var change in changes)
                {
                    // Deleted changes carry null Data; so does a change whose row is gone or whose
                    // type has no class.
                    payloads.Add(new ReplicationV3DataPayloadDto
                    {
                        Type = change.EntityType,
                        MasterSeq = change.Seq,
                        MasterId = change.EntityId,
                        Data = change.Deleted ? null : EntityData(uow, change)
                    });
                }

                var result = await _client.StoreData.ReplicationV3.Store2Cloud.PutItems(payloads, Store2CloudLinkId, false, token);
                // The cloud's last accepted sequence becomes the new start; with no result, the
                // start stays where it was and the batch is sent again next pass.
                var lastSeq = result?.LastSuccessfullyUpdatedSequence ?? fromSeq;
                // The status row is created with Id 1 the first time a batch is sent.
                if (cloudStatus == null) cloudStatus = new RepV3CloudStatus(uow) { Id = 1 };
                cloudStatus.CloudSequence = lastSeq;
                cloudStatus.TimeStamp = DateTime.Now;
                // Committed before the error check so partial progress is kept: from 100, if the
                // cloud accepts up to 250 of 101 to 300 and errors, the next pass starts above
                // 250.
                uow.CommitChanges();

                if (result == null || result.Errored)
                {
                    _logger.Error($"Replication to the cloud stopped at sequence {result?.ErrorSequence} ({result?.ErrorType} {result?.ErrorMasterId}): {result?.ErrorMessage}");
                    return 0;
                }
                _logger.Info($"Replicated to the cloud up to {lastSeq}: C={result.EntitiesCreated} U={result.EntitiesUpdated} D={result.EntitiesDeleted} M={result.EntitiesMatched}");
                // The cloud can ask for a pause; cancelling the token during the delay throws and
                // ends the pass.
                if (result.WaitSeconds > 0) await Task.Delay(TimeSpan.FromSeconds(result.WaitSeconds), token);
                // If the saved sequence did not move, 0 stops the loop instead of resending the
                // same batch at once.
                return lastSeq > fromSeq ? changes.Count : 0;
            }
        }

        /// <summary>The entity's Charm object as JSON; null when the row is gone or its type has no class.</summary>
        private string EntityData(UnitOfWork uow, RepV3EntityStatus change)
        {
            // The type number is looked up among classes whose names match ReplicatedEntityType
            // names.
            if (!Classes(uow).TryGetValue((int)change.EntityType, out var classInfo))
            {
                _logger.Warn($"No replicated class for entity type {change.EntityType}");
                return null;
            }
            var entity = uow.GetObjectByKey(classInfo, change.EntityId) as IRepV3EntityReplicatedToSlave;
            // Null values are left out of the JSON.
            return entity == null ? null : JsonConvert.SerializeObject(entity.AsCharmObject(), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        private Dictionary<int, XPClassInfo> Classes(Session session)
        {
            // Built once from the first session passed in and reused after that.
            if (_classes != null) return _classes;
            var classes = new Dictionary<int, XPClassInfo>();
            // Only concrete persistent classes that replicate to the cloud are candidates.
            var types = typeof(ReplicationV3Store2CloudRunner).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && typeof(IRepV3EntityReplicatedToSlave).IsAssignableFrom(t) && typeof(IXPSimpleObject).IsAssignableFrom(t));
            foreach (var type in types)
            {
                // A class is mapped only when its name parses as a ReplicatedEntityType; if two
                // match the same type, the first found is kept.
                if (Enum.TryParse(type.Name, out ReplicatedEntityType entityType) && !classes.ContainsKey((int)entityType))
                    classes[(int)entityType] = session.GetClassInfo(type);
            }
            return _classes = classes;
        }
    }
}
