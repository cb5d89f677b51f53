/*
 * Quartz job that awaits ProductSyncService.PullIfNeeded and logs any exception. The decision
 * whether a pull is due sits in the service, not here. DisallowConcurrentExecution stops runs of
 * this job from overlapping.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every minute: pulls the products changed in the cloud when a pull is due.
    /// </summary>
    [DisallowConcurrentExecution]
    public class PullProductCheckJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly ProductSyncService _service;

        public PullProductCheckJob(ProductSyncService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // The service gets the token from ServerState.Shared. Any exception, a
                // cancellation included, is logged as an error.
                await _service.PullIfNeeded(ServerState.Shared.GetCancellationToken());
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "PullProductCheckJob failed");
            }
        }
    }
}
