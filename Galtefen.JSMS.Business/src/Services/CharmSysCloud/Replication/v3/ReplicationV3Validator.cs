/*
 * Queues, lists and runs validation jobs for replicated entity types through the cloud client's
 * Store2Cloud job store. QueueJobFor parses a type name and passes it to QueueValidationJob, which
 * stores a new job unless an unfinished validation job for that type already exists.
 * RunPendingValidationJobs takes the first unfinished validation job, aborts it if it has no
 * entity filter, and holds it back during an error backoff. Otherwise it derives a batch size from
 * the entity weight and runs a generic validator built by reflection for the entity's Charm and
 * DTO types.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Galtefen.CharmSysCloud.Client;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using NLog;
using Galtefen.Charm.Objects.Replication;
using System.Threading;
using Galtefen.JSMS.Business.Application;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3
{
    public class ReplicationV3Validator
    {
        static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly IAppSession _appSession;
        private readonly CharmSysCloudClient _client;
        /// <summary>
        /// Supplies the shutdown token used for job reads and for the validator run.
        /// </summary>
        private readonly IAppState _state;

        public ReplicationV3Validator(IAppSession appSession, CharmSysCloudClient client, IAppState state)
        {
            _appSession = appSession;
            _client = client;
            _state = state;
        }

        public async Task QueueValidationJob(ReplicatedEntityType entityType)
        {
            _logger.Info("Checking for pending/in progress validation jobs.");
            var jobs = await _client.StoreData.ReplicationV3.Store2Cloud.GetPendingJobs(_state.AppShuttingDownToken);
            // Only an unfinished validation job with the same entity filter blocks queueing;
            // finished jobs for the type do not.
            var requestedJob = jobs.FirstOrDefault(j => j.IsValidationJob && j.EntityFilter == entityType && !j.Finished);
            if (requestedJob != null)
            {
                _logger.Error($"Job already queued/running for entity type {entityType}");
                return;
            }
            // The link id is built from the enum name, so every validation job for one type shares
            // the same id.
            requestedJob = new ReplicationV3JobDto
            {
                CreatedTime = DateTime.Now,
                IsValidationJob = true,
                EntityFilter = entityType,
                IsStoreJob = true,
                ReplicationLinkId = $"validation-{entityType}",
                JobGid = Guid.NewGuid(),
                State = ReplicationV3JobState.Created
            };

            _logger.Info("Queueing Job...");
            // Saved with CancellationToken.None, so this write is not cancelled by the shutdown
            // token used for the read above.
            await _client.StoreData.ReplicationV3.Store2Cloud.UpdateJob(requestedJob, CancellationToken.None);
            _logger.Info("All Set");
            return;
        }

        public async Task ListJobs()
        {
            _logger.Info("Rep V3 Replication Job Status");

            var jobs = await _client.StoreData.ReplicationV3.Store2Cloud.GetPendingJobs(_state.AppShuttingDownToken);
            var requestedJob = jobs.FirstOrDefault(j => j.IsValidationJob);

            // Logs every pending job, validation or not, one line each.
            foreach (var j in jobs)
            {
                _logger.Info($"{j.JobGid} {j.EntityFilter} {j.GetStatsString()} Error={j.Error} Finished={j.Finished}");

            }

        }

        public async Task QueueJobFor(string entityTypeString)
        {
            ReplicatedEntityType entityType;
            
            // Parsing ignores case; Enum.TryParse also accepts numeric strings.
            if (Enum.TryParse<ReplicatedEntityType>(entityTypeString, true, out entityType)) {
                await QueueValidationJob(entityType);
            } else {
                _logger.Error($"Entity type {entityTypeString} Unknown. ");
                _logger.Error("Allowed types are:");
                // Lists the names from all entity descriptions, sorted alphabetically.
                foreach (var et in ReplicatedEntityHelper.GetAllDescriptions().Select(e => e.Name).OrderBy(e=>e))
                {
                    _logger.Error($"   {et}");
                }
                return;
            }

            
        }

        public async Task RunPendingValidationJobs()
        {
            _logger.Debug("Checking for pending validation jobs.");
            var jobs = await _client.StoreData.ReplicationV3.Store2Cloud.GetPendingJobs(_state.AppShuttingDownToken);
            // Only the first unfinished validation job is handled per call.
            var requestedJob = jobs.FirstOrDefault(j => j.IsValidationJob && !j.Finished);
            if (requestedJob == null)
            {
                return;
            }

            // A job without a filter is saved as finished and aborted, so later calls skip it.
            if (requestedJob.EntityFilter == null)
            {
                _logger.Warn("Received validation job without entity filter.");
                requestedJob.ErrorMessage = "Entity Filter Not Specified";
                requestedJob.Finished = true;
                requestedJob.State = ReplicationV3JobState.Aborted;
                await _client.StoreData.ReplicationV3.Store2Cloud.UpdateJob(requestedJob, CancellationToken.None);
                return;
            }

            if (requestedJob.Error)
            {
                // Backoff in minutes equals ConsecutiveErrors. For example, with 3 consecutive
                // errors and the last error 2 minutes ago, 2 < 3, so only the comment is saved. At
                // 3 minutes or later the job restarts. A null LastErroredTime restarts at once.
                if (requestedJob.LastErroredTime != null &&
                    DateTime.Now.Subtract((DateTime)requestedJob.LastErroredTime).TotalMinutes < requestedJob.ConsecutiveErrors)
                {
                    requestedJob.Comments = $"Waiting for enough time to pass to restart due to error. Error was at {requestedJob.LastErroredTime}";
                    await _client.StoreData.ReplicationV3.Store2Cloud.UpdateJob(requestedJob, CancellationToken.None);
                    return;
                }
                // The job is passed on with its error state cleared.
                requestedJob.Error = false;
                requestedJob.ErrorMessage = "";
                requestedJob.Comments = "Restarted after error...";
            }

            // Fills in a missing link id using the same pattern as QueueValidationJob.
            if (string.IsNullOrWhiteSpace(requestedJob.ReplicationLinkId) && requestedJob.IsValidationJob)
            {
                requestedJob.ReplicationLinkId = $"validation-{requestedJob.EntityFilter.Value}";
            }

            // Heavier entities get smaller batches: weight 0 gives 100, and otherwise 1000 is
            // divided by the weight using integer division. For example, weight 4 gives 250 and
            // weight 3 gives 333.
            var batchSize = ReplicatedEntityHelper.WeightOf(requestedJob.EntityFilter.Value);
            if (batchSize == 0)
            {
                batchSize = 100;
            } else
            {
                batchSize = 1000 / batchSize;
            }
            var charmType = ReplicatedEntityHelper.GetCharmEntityType(requestedJob.EntityFilter.Value);
            var dtoType = ReplicatedEntityHelper.GetDtoType(requestedJob.EntityFilter.Value);

            Type[] typeArgs = { charmType, dtoType };

            // Closes the open two-parameter generic; the constructor arguments must match
            // (IAppSession, client, int).
            var validatorType = typeof(ReplicationV3EntityValidator<,>).MakeGenericType(typeArgs);
            var validatorInstance = Activator.CreateInstance(validatorType, _appSession, _client, batchSize); 

            // Looks up RunValidationJob by name, casts the returned object to Task and awaits it,
            // so the validator's job runs to completion before this method returns.
            await (Task) validatorType
                .GetMethod("RunValidationJob")
                .Invoke(validatorInstance, new object[] { requestedJob, _state.AppShuttingDownToken});

          
        }
    }
}
