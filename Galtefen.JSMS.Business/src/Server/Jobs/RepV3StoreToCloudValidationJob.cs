/*
 * Quartz job that awaits RepV3ValidationJobRunner.RunSchedule and logs any exception rather than
 * rethrowing it. DisallowConcurrentExecution means a validation still running when the next firing
 * comes due holds that firing back.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.FullValidation;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 5 minutes: takes the cloud's validation requests and runs the next pending validation job.
    /// </summary>
    [DisallowConcurrentExecution]
    public class RepV3StoreToCloudValidationJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly RepV3ValidationJobRunner _service;

        public RepV3StoreToCloudValidationJob(RepV3ValidationJobRunner service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // The runner gets the token from ServerState.Shared. Any failure, a cancellation
                // included, is logged here and ends the run.
                await _service.RunSchedule(ServerState.Shared.GetCancellationToken());
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "RepV3StoreToCloudValidationJob failed");
            }
        }
    }
}
