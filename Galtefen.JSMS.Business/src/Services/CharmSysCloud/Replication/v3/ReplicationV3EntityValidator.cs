/*
 * Compares entities from a source queue with entities in a destination queue for one type pair and
 * repairs the differences, recording progress on a replication job record kept in the cloud.
 * RunValidationJob creates or resumes that record. RunValidation then loads both virtual queues
 * from the job's last checkpoint and walks them together by id: it deletes destination-only
 * entities, queues creations for source-only ones, and queues updates where the converted source
 * entity does not equal the destination one. UpdateStats logs progress and marks the job finished
 * at the end, while the destination queue's checkpoint callback saves the resume point and clears
 * error state. Failures are written to the job and rethrown; cancellation is recorded and
 * swallowed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NLog;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.CharmSysCloud.Client;
using Galtefen.Charm.Objects.Replication;
using Galtefen.Charm.Objects.Specs;
using System.Diagnostics;
using Galtefen.Charm.Objects.Helpers;
using System.Threading;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Newtonsoft.Json;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3
{
    /// <summary>
    /// Each run keeps its state in fields, so one instance runs one validation at a time.
    /// RunValidationJob must be called before RunValidation or UpdateStats, since both read _job.
    /// </summary>
    public class ReplicationV3EntityValidator<TSourceEntity, TDestEntity>
        where TSourceEntity :  IRepV3EntityReplicatedToSlave
        where TDestEntity : class, IIdentifiedByMasterId
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly IAppSession _appSession;
        private readonly CharmSysCloudClient _client;
        /// <summary>
        /// Batch size for the destination queue; the source queue gets twice this, so the default
        /// 100 gives 200.
        /// </summary>
        private readonly int _batchSize;

        private SourceEntityVirtualQueue<TSourceEntity> _sourceQueue;
        private DestEntityVirtualQueue<TDestEntity> _destQueue;
        /// <summary>
        /// Job record that counters, checkpoints and error details are written to; it is replaced
        /// on each RunValidationJob call and sent to the cloud by every UpdateJob call.
        /// </summary>
        private ReplicationV3JobDto _job;

        public ReplicationV3EntityValidator(IAppSession appSession, CharmSysCloudClient client, int batchSize = 100)
        {
            _appSession = appSession;
            _client = client;
            _batchSize = batchSize;
        }

        /// <summary>
        /// Nothing happens unless the four counters sum to a multiple of 100 or finished is true,
        /// so 150 matched plus 50 created gives 200 and logs; a zero sum also passes. Only the
        /// finished call writes the job to the cloud, other calls just log.
        /// </summary>
        public async Task UpdateStats(bool finished = false, CancellationToken token = new CancellationToken())
        {
            if ((_job.EntitiesDeleted + _job.EntitiesMatched + _job.EntitiesUpdated + _job.EntitiesCreated) % 100 == 0 || finished)
            {
                if (finished)
                {
                    _job.State = ReplicationV3JobState.Finished;
                    _job.Finished = true;
                    _job.EndTime = DateTime.Now;
                    _job.Error = false;
                    _job.ErrorMessage = "";

                    
                    await _client.StoreData.ReplicationV3.Store2Cloud.UpdateJob( _job,token);
                }
                Logger.Info($"Validating {typeof(TSourceEntity).Name} => {typeof(TDestEntity).Name} {_job.GetStatsString()}");
            }
        }

        /// <summary>
        /// A null job starts a fresh validation job with TimesStarted 1; a passed job is resumed,
        /// keeping its checkpoint and counters and only filling StartTime if it is missing.
        /// </summary>
        public async Task RunValidationJob(ReplicationV3JobDto job = null, CancellationToken token = new CancellationToken())
        {
            if (job == null)
            {
                _job = new ReplicationV3JobDto
                {
                    CreatedTime = DateTime.Now,
                    ReplicationLinkId = "validating-" + typeof(TDestEntity).Name,
                    EntityFilter = ReplicationHelper.GetEntityTypeForDtoType<TDestEntity>(),
                    TimesStarted = 1,
                    StartTime = DateTime.Now,
                    IsValidationJob = true
                };                
            }
            else
            {
                _job = job;
                _job.TimesStarted++;
                if (_job.StartTime == null)
                {
                    _job.StartTime = DateTime.Now;
                }     
            }

            // The catch blocks store the job with CancellationToken.None so the record is still
            // saved when token is already cancelled.
            try
            {
                await RunValidation(token);
            }
            //If the job was cancelled then we are shutting down the service and we clearly don't want to run
            //the rest of the stuff below
            catch (OperationCanceledException e) when(e.CancellationToken == token)
            {
                // Only cancellation from this token lands here; the job state is left unchanged
                // and the exception is not rethrown.
                _job.Comments = "Job has been cancelled, but will/should resume";
                await _client.StoreData.ReplicationV3.Store2Cloud.UpdateJob(_job, CancellationToken.None);
            }
            catch (Exception e)
            {
                _job.Error = true;
                _job.ErrorMessage = e.Message;
             
                // The check runs before the increment, so counts 0 through 10 move the job to
                // Waiting, and the failure that finds 11 already recorded finishes it; a
                // successful checkpoint resets the count to 0.
                if (_job.ConsecutiveErrors > 10)
                {
                    _job.State = ReplicationV3JobState.Finished;
                    _job.Comments = "Job failed due to consecutive errors being greater than 10.";
                    _job.Finished = true;
                    _job.EndTime = DateTime.Now;
                
                }
                else
                {
                    _job.State = ReplicationV3JobState.Waiting;
                    _job.Comments = "Job Failed , but will attempt to restart.";
                    _job.LastErroredTime = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
                    _job.ConsecutiveErrors++;
                    
                }
                await _client.StoreData.ReplicationV3.Store2Cloud.UpdateJob(_job, CancellationToken.None);
                // Rethrows after saving so the caller still sees the failure.
                throw;

            }
        }



        /// <summary>
        /// Fresh queues are built on each call, so resuming depends only on
        /// _job.LastSuccessfulSequence.
        /// </summary>
        public async Task RunValidation(CancellationToken token = new CancellationToken())
        {
            _sourceQueue = new SourceEntityVirtualQueue<TSourceEntity>(_appSession);
            _destQueue = new DestEntityVirtualQueue<TDestEntity>(_appSession, _client);



            _sourceQueue.BatchSize = _batchSize * 2;
            _destQueue.BatchSize = _batchSize;


            // Runs when the destination queue reports a successful save: its CheckpointId becomes
            // the resume point, and the error fields and consecutive error count are cleared
            // before the job is stored.
            _destQueue.SucessfullSaveCheckpoint = async () =>
            {
                _job.LastSuccessfulSequence = _destQueue.CheckpointId;
                _job.Error = false;
                _job.ErrorMessage = "";
                _job.ConsecutiveErrors = 0;
                _job.LastErroredTime = null;

                
                var sw = Stopwatch.StartNew();
                Logger.Debug($"Checkpointing job to {_job.LastSuccessfulSequence}");
                await _client.StoreData.ReplicationV3.Store2Cloud.UpdateJob( _job,token);
                Logger.Debug($"Checkpointed in {sw.ElapsedMilliseconds}ms");
            };
           
            Logger.Info("Running Validation on " + typeof(TDestEntity).Name);
            if (_job.LastSuccessfulSequence != 0)
            {
                Logger.Info($"Resuming from {_job.LastSuccessfulSequence}");
            }


            // The job is stored before any loading, so its StartTime and TimesStarted are saved
            // even if loading fails.
            await _client.StoreData.ReplicationV3.Store2Cloud.UpdateJob(_job,token);
            Logger.Debug("Initial Load");
            await _sourceQueue.DoInitialLoad(_job.LastSuccessfulSequence);
            await _destQueue.DoInitialLoad(_job.LastSuccessfulSequence);

            Logger.Debug("Fired up ready to go");


            // Works like a merge of two id-ordered streams: a lower destination id exists only in
            // the destination and is deleted, equal ids are compared, and a higher destination id
            // means the source entity is missing there and is created. For source ids 1,3 and
            // destination ids 2,3, source 1 is created, destination 2 is deleted, then the two
            // entities with id 3 are compared.
            while(_sourceQueue.HasEntities || _destQueue.HasEntities)
            {
                while (_destQueue.CurrentId < _sourceQueue.CurrentId)
                {
                    await _destQueue.DeleteCurrentEntity(token);
                    await _destQueue.DoneWithCurrentEntity();
                    _job.EntitiesDeleted++;
                    await UpdateStats(false,token);
                }
                // Int32.MaxValue is excluded, so a pair at that id is neither compared nor
                // advanced here.
                if (_destQueue.CurrentId == _sourceQueue.CurrentId && _destQueue.CurrentId != Int32.MaxValue)
                {
                    var dest = _sourceQueue.CurrentEntity.AsCharmObject() as TDestEntity;
                    // Equality is decided by the destination entity's Equals; any difference
                    // counts as one update and queues the whole converted source entity.
                    if (_destQueue.CurrentEntity.Equals(dest))
                    {
                        _job.EntitiesMatched++;
                    }
                    else
                    {
                        Logger.Trace("Entities did not match:");
                        Logger.Trace("Source(Store) = " + JsonConvert.SerializeObject(dest));
                        Logger.Trace("Dest(Cloud) = " + JsonConvert.SerializeObject(_destQueue.CurrentEntity));
                        _job.EntitiesUpdated++;
                        await _destQueue.AddEntityToUpdatePayload(dest, token);
                       
                    }

                    // After a compare, both queues advance one step each, concurrently.
                    await Task.WhenAll(_destQueue.DoneWithCurrentEntity(), _sourceQueue.DoneWithCurrentEntity());
                    await UpdateStats(false,token);

                }

                while (_destQueue.CurrentId > _sourceQueue.CurrentId)
                {
                    var dest = _sourceQueue.CurrentEntity.AsCharmObject() as TDestEntity;
                    
                    _job.EntitiesCreated++;
                    await _destQueue.AddEntityToUpdatePayload(dest, token);
                    await _sourceQueue.DoneWithCurrentEntity();
                    await UpdateStats(false,token);

                }

            }
            // Called once neither queue reports entities, before the final UpdateStats that marks
            // the job finished and saves it.
            await _destQueue.Finished(token);
            await UpdateStats(true,token);
        }
    }

    /// <summary>
    /// Standalone counter set; Processed is the sum of all four, and ToString gives, for example,
    /// I:2 D:1 U:0 M:5.
    /// </summary>
    public class ReplicationV3EntityValidatorStats
    {
        public int Matched { get; set; }
        public int Deleted { get; set; }
        public int Inserted { get; set; }
        public int Updated { get; set; }
        public int Processed => Matched + Deleted + Inserted + Updated;

        public override string ToString()
        {
            return $"I:{Inserted} D:{Deleted} U:{Updated} M:{Matched}";
        }
    }
}
