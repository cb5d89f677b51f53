/*
 * Reads and writes validation jobs and their entity states for the job runner. Each method opens
 * its own unit of work from the app session and disposes it before returning, so every call is a
 * separate transaction and callers only hold detached DTOs. Changes reach the database only when a
 * DTO is passed back to UpdateJob or UpdateValidationEntityState.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto.StoreApi;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Model.Replication.v3;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Logger = NLog.Logger;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.FullValidation
{
    public class ReplicationV3ValidationJobRepository
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly IAppSession _appSession;
        private readonly CharmSysCloudClient _client;

        public ReplicationV3ValidationJobRepository(IAppSession appSession)
        {
            _appSession = appSession;
        }


        /// <summary>
        /// Returns the lowest id among jobs whose status is anything but Finished, so jobs marked
        /// Processing or Error still count as pending.
        /// </summary>
        public async Task<int?> GetPendingJobId(CancellationToken token = default)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // The query projects to an int, so with no match FirstOrDefaultAsync returns 0,
                // and the int? result carries 0, not null.
                var jobId = await uow.Query<RepV3ValidationJob>()
                    .Where(j => j.Status != RepV3ValidationJobStatus.Finished)
                    .OrderBy(j => j.id)
                    .Select(j => j.id)
                    .FirstOrDefaultAsync(token);

                return jobId;
            }
        }

        /// <summary>
        /// The new job is committed before it is converted, so the returned state carries the id
        /// assigned on save. Without a jobGuid, the Gid keeps the model's default.
        /// </summary>
        public async Task<RepV3ValidationJobStateDto> CreateJob(Guid? jobGuid = null, CancellationToken token = default)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var job = new RepV3ValidationJob(uow);

                if (jobGuid.HasValue)
                {
                    job.Gid = jobGuid.Value;
                }

                await uow.CommitChangesAsync(token);
                return job.AsJobRunState();
            }
            
        }

        /// <summary>
        /// Returns null when no job has this id.
        /// </summary>
        public async Task<RepV3ValidationJobStateDto> GetJob(int id, CancellationToken token = default)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var job = await uow.Query<RepV3ValidationJob>()
                    .FirstOrDefaultAsync(j => j.id == id, token);

                return job?.AsJobRunState();
            }
        }

        /// <summary>
        /// Loads the stored job fresh and copies the DTO onto it. A state whose Id matches no job
        /// is ignored without error.
        /// </summary>
        public async Task UpdateJob(RepV3ValidationJobStateDto state, CancellationToken token = default)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var job = await uow.Query<RepV3ValidationJob>()
                    .FirstOrDefaultAsync(j => j.id == state.Id, token);
                if (job == null) return;

                job.UpdateFromState(state);

                await uow.CommitChangesAsync(token);
            }
        }

        public async Task<RepV3ValidationEntityStateDto> GetValidationEntityState(int id, CancellationToken token = default)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var entity = await uow.Query<RepV3ValidationJobEntity>()
                    .FirstOrDefaultAsync(j => j.id == id, token);

                return entity?.AsDto();
            }
        }

        /// <summary>
        /// Writes the DTO onto the stored entity state and returns a new DTO read back after the
        /// commit, or null if the id is not found.
        /// </summary>
        public async Task<RepV3ValidationEntityStateDto> UpdateValidationEntityState(RepV3ValidationEntityStateDto state, CancellationToken token)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var entityState = await uow.Query<RepV3ValidationJobEntity>()
                    .FirstOrDefaultAsync(j => j.id == state.Id, token);
                if (entityState == null) return null;

                entityState.UpdateFromDto(state);
                

                await uow.CommitChangesAsync(token);
                return entityState.AsDto();
            }
            
        }

        /// <summary>
        /// Used to tell whether a cloud validation request has already become a job.
        /// </summary>
        public async Task<bool> JobExistsWithGid(Guid jobGuid, CancellationToken token)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var exists = await uow.Query<RepV3ValidationJob>().AnyAsync(j => j.Gid == jobGuid, token);
                return exists;
            }
        }
    }
}
