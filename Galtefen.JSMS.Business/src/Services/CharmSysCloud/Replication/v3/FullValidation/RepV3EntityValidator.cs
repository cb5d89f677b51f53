/*
 * Checks one entity type of a validation job by walking the store's entities and the cloud's
 * copies side by side in ascending id order. RunForEntityJob loads the entity state, finds the
 * store class and DTO type, and calls the generic Validate through reflection. Validate sends the
 * cloud missing or differing entities and deletes the cloud's extras, counting each outcome in the
 * state. The state is saved at start, at each checkpoint the cloud queue reports, at the end and
 * on error, and a later run resumes from the saved checkpoint.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using Galtefen.Charm.Objects.Specs;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.FullValidation
{
    /// <summary>
    /// Runs one entity type of a full validation job: walks the store's entities of the type and
    /// the cloud's copies in id order, sends the cloud what it lacks or holds otherwise and deletes
    /// what the store no longer has, keeping the counts, checkpoint and errors in the entity's job
    /// state (RepV3ValidationJobEntity). A state that stopped on an error resumes at its checkpoint.
    /// </summary>
    public class RepV3EntityValidator
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly IAppSession _appSession;
        private readonly CharmSysCloudClient _client;
        private readonly ReplicationV3ValidationJobRepository _repository;

        public RepV3EntityValidator(IAppSession appSession, CharmSysCloudClient client, ReplicationV3ValidationJobRepository repository)
        {
            _appSession = appSession;
            _client = client;
            _repository = repository;
        }

        /// <summary>
        /// Throws ArgumentException when no state has this id; every other outcome, including a
        /// type with nothing to validate, ends with the state saved.
        /// </summary>
        public async Task RunForEntityJob(int entityStateId, CancellationToken token = default)
        {
            var state = await _repository.GetValidationEntityState(entityStateId, token)
                ?? throw new ArgumentException($"No validation entity state {entityStateId}");

            var charmType = ReplicatedEntityHelper.GetCharmEntityType(state.EntityType);
            var dtoType = ReplicatedEntityHelper.GetDtoType(state.EntityType);
            if (charmType == null || dtoType == null)
            {
                Logger.Warn($"{state.EntityTypeName}: no store entity replicated as it, nothing to validate");
                // Setting EndedAt lets the job runner, which only runs states without EndedAt,
                // skip this type from now on.
                state.EndedAt = DateTime.Now;
                await _repository.UpdateValidationEntityState(state, token);
                return;
            }

            // A resumed state keeps its first start time.
            state.StartedAt = state.StartedAt ?? DateTime.Now;
            await _repository.UpdateValidationEntityState(state, token);
            try
            {
                // Validate is generic over the store class and DTO type, which are only known at
                // run time, so it is closed with MakeGenericMethod and invoked.
                var run = GetType().GetMethod(nameof(Validate), BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(charmType, dtoType);
                await (Task)run.Invoke(this, new object[] { state, token });
                state.EndedAt = DateTime.Now;
                // A successful run clears the error streak and message left by earlier failures.
                state.ConsecutiveErrors = 0;
                state.ErrorMessage = null;
                await _repository.UpdateValidationEntityState(state, token);
            }
            catch (Exception e)
            {
                // Reflection wraps exceptions from Validate in TargetInvocationException, so the
                // inner exception is recorded and rethrown instead.
                var error = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                state.FirstErroredAt = state.FirstErroredAt ?? DateTime.Now;
                state.LastErroredAt = DateTime.Now;
                state.ConsecutiveErrors++;
                state.ErrorMessage = error.Message;
                // CancellationToken.None lets the error still be saved when the failure came from
                // the caller's token being cancelled.
                await _repository.UpdateValidationEntityState(state, CancellationToken.None);
                throw error;
            }
        }

        private async Task Validate<TSource, TDest>(RepV3ValidationEntityStateDto state, CancellationToken token)
            where TSource : IRepV3EntityReplicatedToSlave
            where TDest : class, IIdentifiedByMasterId
        {
            // Heavier types get smaller batches: weight 4 gives 250 cloud entities and 500 store
            // entities per batch, and a weight of 0 or below counts as 1, giving 1000.
            var batchSize = 1000 / Math.Max(1, state.EntityType.WeightOf());
            var source = new SourceEntityVirtualQueue<TSource>(_appSession) { BatchSize = batchSize * 2 };
            var dest = new DestEntityVirtualQueue<TDest>(_appSession, _client) { BatchSize = batchSize };
            // Each checkpoint the cloud queue reports is copied into the state and saved, so a
            // failed run restarts from the last saved checkpoint.
            dest.SucessfullSaveCheckpoint = async () =>
            {
                state.Checkpoint = dest.CheckpointId;
                await _repository.UpdateValidationEntityState(state, token);
            };

            // Both queues start from the same checkpoint so their ids line up.
            await source.DoInitialLoad(state.Checkpoint);
            await dest.DoInitialLoad(state.Checkpoint);

            // Merge by id: with store ids 1, 2, 4 and cloud ids 2, 3, 4, id 1 is created, 2 and 4
            // are compared, and 3 is deleted.
            while (source.HasEntities || dest.HasEntities)
            {
                token.ThrowIfCancellationRequested();
                // A cloud id below the store's current id has no store entity, so it is deleted
                // from the cloud.
                while (dest.CurrentId < source.CurrentId)
                {
                    await dest.DeleteCurrentEntity(token);
                    await dest.DoneWithCurrentEntity();
                    state.Deleted++;
                }
                // Equal ids at Int32.MaxValue are not compared.
                if (dest.CurrentId == source.CurrentId && dest.CurrentId != Int32.MaxValue)
                {
                    var expected = source.CurrentEntity.AsCharmObject() as TDest;
                    if (dest.CurrentEntity.Equals(expected))
                    {
                        state.Matched++;
                    }
                    else
                    {
                        state.Updated++;
                        await dest.AddEntityToUpdatePayload(expected, token);
                    }
                    state.TotalEntities++;
                    await dest.DoneWithCurrentEntity();
                    await source.DoneWithCurrentEntity();
                }
                // A store id below the cloud's current id is missing in the cloud and is sent as a
                // new entity.
                while (dest.CurrentId > source.CurrentId)
                {
                    state.Created++;
                    state.TotalEntities++;
                    await dest.AddEntityToUpdatePayload(source.CurrentEntity.AsCharmObject() as TDest, token);
                    await source.DoneWithCurrentEntity();
                }
            }
            // Runs once, after both queues report no entities.
            await dest.Finished(token);
        }
    }
}
