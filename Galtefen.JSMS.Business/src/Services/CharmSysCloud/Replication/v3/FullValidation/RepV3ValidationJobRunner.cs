/*
 * Creates and runs full replication validation jobs, saving their state through the job repository
 * and handing each entity's work to a validator. RunSchedule is the entry point: under a
 * database-wide lock it first pulls validation requests from the cloud and turns each unseen
 * request Gid into a job covering either every replicated entity type or a single one,
 * acknowledging each request. It then runs the oldest job that is not finished. RunValidationJob
 * takes a second, per-job lock, marks the job Processing and runs each entity state that has no
 * EndedAt. It finishes by marking the job Finished, or Error if a step throws, with state moving
 * as detached DTOs that are reloaded and written back around each step.
 */
using Medallion.Threading.SqlServer;
using NLog;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto.StoreApi;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Model.Replication.v3;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.SystemValues;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Logger = NLog.Logger;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.FullValidation
{
    public class RepV3ValidationJobRunner
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly IAppSession _appSession;
        private readonly CharmSysCloudClient _client;
        private readonly ReplicationV3ValidationJobRepository _repository;
        private readonly ServerConnectionInfo _connectionInfo;

        public RepV3ValidationJobRunner(
            IAppSession appSession,
            CharmSysCloudClient client,
            ReplicationV3ValidationJobRepository repository, 
            ServerConnectionInfo connectionInfo)
        {
            _appSession = appSession;
            _client = client;
            _repository = repository;
            _connectionInfo = connectionInfo;
        }

        /// <summary>
        /// Creates the job row first to get its id, then adds one entity state per replicated
        /// entity description and saves them in a second update. A given jobGuid becomes the job's
        /// Gid, so a cloud request can be matched to its job later.
        /// </summary>
        public async Task<int> CreateNewJobForAllEntities(Guid? jobGuid = null, CancellationToken token = default)
        {
            var job = await _repository.CreateJob(jobGuid, token);

            var descriptions = ReplicatedEntityHelper.GetAllDescriptions();
            foreach (var ed in descriptions)
            {
                // TryAdd keeps the first state if two descriptions share an entity type, so each
                // type appears at most once in a job.
                job.EntityJobStates.TryAdd(ed.ReplicatedEntityType, new RepV3ValidationEntityStateDto()
                {
                    EntityType = ed.ReplicatedEntityType,
                    EntityTypeName = ed.Name
                });
            }
            
            await _repository.UpdateJob(job, token);
            return job.Id;
        }

        /// <summary>
        /// Works like CreateNewJobForAllEntities but is filtered to one entity type. If no
        /// description matches, the job is saved with no entity states and finishes as soon as it
        /// runs.
        /// </summary>
        public async Task<int> CreateJobForSingleEntity(ReplicatedEntityType type, Guid? jobGuid, CancellationToken token = default)
        {
            var job = await _repository.CreateJob(jobGuid, token);

            var descriptions = ReplicatedEntityHelper.GetAllDescriptions().Where(et => et.ReplicatedEntityType == type);
            foreach (var ed in descriptions)
            {
                job.EntityJobStates.TryAdd(ed.ReplicatedEntityType, new RepV3ValidationEntityStateDto()
                {
                    EntityType = ed.ReplicatedEntityType,
                    EntityTypeName = ed.Name
                });
            }

            await _repository.UpdateJob(job, token);
            return job.Id;
        }

        public async Task<bool> JobExistsWithGid(Guid jobGuid, CancellationToken token)
        {
            return await _repository.JobExistsWithGid(jobGuid, token);
        }

        /// <summary>
        /// Stamps StartedAt only on the first call and saves it; a job that has already started is
        /// returned unchanged.
        /// </summary>
        private async Task<RepV3ValidationJobStateDto> StartJob(int jobId, CancellationToken token = default)
        {
            var state = await _repository.GetJob(jobId, token);
            
            //The job have been already started
            if (state.StartedAt.HasValue) return state;

            state.StartedAt = DateTime.Now;

            await _repository.UpdateJob(state, token);

            return state;
        }

        /// <summary>
        /// Runs the lowest-id job whose status is not Finished, which includes jobs left in Error,
        /// so a failed job is picked up again on a later pass.
        /// </summary>
        public async Task RunNextPendingJob(CancellationToken token = default)
        {
            Logger.Debug("Looking for next job to start/continue");
            var pendingJobId = await _repository.GetPendingJobId(token);

            // The repository projects an int id, so with no pending job it yields 0 rather than
            // null; both mean there is nothing to run.
            if (!pendingJobId.HasValue || pendingJobId == 0)
            {
                Logger.Debug("No Pending Jobs");
                return;
            }

            await RunValidationJob(pendingJobId.Value, token);
        }

        public async Task RunValidationJob(int id, CancellationToken token = default)
        {

            // The lock name embeds the job id and lives in the job database, so two processes
            // cannot run the same job at once, while different jobs don't block each other.
            var myLock = new SqlDistributedLock($"RepV3ValidationJobRunner_JobId_{id}", _connectionInfo.XpoConnectionString);
            try
            {
                // Waits up to 10 seconds for the lock. If it isn't obtained, the library throws
                // TimeoutException, which the outer handler logs as a warning without rethrowing.
                using (await myLock.AcquireAsync(TimeSpan.FromSeconds(10), cancellationToken: token))
                {
                    var jobState = await _repository.GetJob(id, token);

                    try
                    {
                        // StartedAt is kept from the first attempt, so a resumed job still reports
                        // when it first began.
                        if (!jobState.StartedAt.HasValue)
                        {
                            jobState.StartedAt = DateTime.Now;
                            await _repository.UpdateJob(jobState, token);
                        }
                        
                        

                        jobState.Status = RepV3ValidationJobStatus.Processing;
                        await _repository.UpdateJob(jobState, token);

                        // The filter skips entity states that have already ended, which lets a
                        // rerun after an error continue where it stopped. The enumeration stays on
                        // the dictionary loaded here, even though jobState is reassigned inside
                        // the loop.
                        foreach (var entityState in jobState.EntityJobStates.Values.Where(ejs => !ejs.EndedAt.HasValue))
                        {
                            await RunValidationEntityJob(entityState, token);
                            // Reloads the job after each entity so that the final update starts
                            // from the stored state, not from the copy read before the entities
                            // ran.
                            jobState = await _repository.GetJob(id, token);
                        }

                        jobState.Status = RepV3ValidationJobStatus.Finished;
                        jobState.EndedAt = DateTime.Now;
                        await _repository.UpdateJob(jobState, token);
                    }
                    catch (Exception e)
                    {
                        //Put as error on the database
                        jobState.Status = RepV3ValidationJobStatus.Error;
                        // Records Error before rethrowing so the job isn't left marked Processing;
                        // since it isn't Finished, GetPendingJobId will return it again.
                        await _repository.UpdateJob(jobState, token);
                        throw;
                    }
                }
            }
            catch (TimeoutException te)
            {
                // Another process holds this job's lock, so this run gives up quietly and the job
                // stays for a later pass.
                Logger.Warn(te, $"Timeout waiting for lock for validation job {id}");
            }
            catch (Exception e)
            {
                // Every other failure, including one already recorded as Error above, is logged
                // here and rethrown to the caller.
                Logger.Error(e, $"Error running validation job {id}");
                throw;
            }
        }

        /// <summary>
        /// A fresh validator is resolved from the service locator for each entity and is given only
        /// the entity state's id.
        /// </summary>
        private async Task RunValidationEntityJob(RepV3ValidationEntityStateDto state, CancellationToken token = default)
        {
            var validator = ServiceLocator.Resolve<RepV3EntityValidator>();
            await validator.RunForEntityJob(state.Id, token);
        }


        /// <summary>
        /// The fixed lock name makes each scheduled pass exclusive across all processes sharing the
        /// database. A pass that cannot get the lock within 10 seconds is skipped with a warning.
        /// </summary>
        public async Task RunSchedule(CancellationToken token = default)
        {
            try
            {
                //Take a lock for this job to avoid collisions during schedule
                var myLock = new SqlDistributedLock("RV3RSC_", this._connectionInfo.XpoConnectionString);

                using (await myLock.AcquireAsync(TimeSpan.FromSeconds(10), cancellationToken: token))
                {
                    // Incoming requests become jobs first, so a newly requested job can run in
                    // this same pass if no older job is still pending.
                    await ProcessIncoming(token);
                    
                    await RunNextPendingJob(token);
                }
            }
            catch (TimeoutException te)
            {
                Logger.Warn(te, "Timeout waiting for lock for validation RunSchedule");
            }
            catch (Exception e)
            {
                Logger.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Pulls validation requests from the cloud queue, creates a job for each new Gid and
        /// acknowledges each request. Exceptions are logged and swallowed so that RunSchedule still
        /// goes on to run pending jobs. A failure stops the loop and leaves the remaining requests
        /// unacknowledged.
        /// </summary>
        public async Task ProcessIncoming(CancellationToken token = default)
        {
            try
            {
                Logger.Debug("Checking incoming queue");

                var requests = await _client.StoreData.ReplicationV3.ValidationRequests.Get(token);
                Logger.Debug($"Returns {requests?.Count()} items");

                if (requests != null && requests.Any())
                {
                    foreach(var request in requests)
                    {
                        // A request whose Gid already has a job is only acknowledged, so a request
                        // delivered again never creates a second job.
                        if(!await JobExistsWithGid(request.Gid, token))
                        {
                            Logger.Debug($"Creating Job {request.Gid} For entityType {request.EntityType}" );
                            //Include a param to create the job on a single or multi
                            if (!request.EntityType.HasValue)
                            {
                                // A request without an entity type validates every replicated
                                // entity type.
                                await CreateNewJobForAllEntities(request.Gid, token);
                            }
                            else if (Enum.TryParse<ReplicatedEntityType>(request.EntityType.ToString(), out var entityType))
                            {
                                // The entity type is matched by its string form. If it does not
                                // parse to a ReplicatedEntityType, no job is created, but the
                                // request is still acknowledged below.
                                await CreateJobForSingleEntity(entityType, request.Gid, token);
                            }
                        }
                        else
                        {
                            Logger.Debug("Job already exists.");
                        }
                        Logger.Debug("Sending Ack");
                        // The ack is sent only after the job is stored, so a failure while
                        // creating the job leaves the request in the cloud queue to be fetched
                        // again.
                        await _client.StoreData.ReplicationV3.ValidationRequests.PostAck(
                            new StoreReplicationV3ValidationRequestQueueAckDto() { Gid = request.Gid }, token);
                    }
                }
                
            }
            catch (Exception e)
            {
                Logger.Error(e, "Error processing incoming validation requests");
            }
        }
    }
}
