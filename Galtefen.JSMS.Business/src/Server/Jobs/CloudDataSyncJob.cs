/*
 * Quartz job that awaits CloudStoreDataService.SyncStoresIfNeeded and logs any exception it
 * raises. DisallowConcurrentExecution stops Quartz from starting a second sync of this job while
 * one is running.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.CloudData;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 2 hours: syncs the realm's stores from the cloud when needed.
    /// </summary>
    [DisallowConcurrentExecution]
    public class CloudDataSyncJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly CloudStoreDataService _service;

        public CloudDataSyncJob(CloudStoreDataService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // The service gets false as its first argument and the token from
                // ServerState.Shared. A cancellation exception is an Exception too, so it is
                // logged as a failure like any other.
                await _service.SyncStoresIfNeeded(false, ServerState.Shared.GetCancellationToken());
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "CloudDataSyncJob failed");
            }
        }
    }
}
