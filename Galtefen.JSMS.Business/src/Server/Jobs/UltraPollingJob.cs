/*
 * Quartz job that calls UltraPOSInterfaceService.DoAllPolingSync and logs any exception rather
 * than passing it on. DisallowConcurrentExecution prevents polls of this job from overlapping.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.UltraPOSInterface;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 5 minutes (Ultra interface enabled): pulls the sales and returns from Ultra POS.
    /// </summary>
    [DisallowConcurrentExecution]
    public class UltraPollingJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly UltraPOSInterfaceService _service;

        public UltraPollingJob(UltraPOSInterfaceService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // The poll is a synchronous call, so Execute ends only when it does. Awaiting the
                // completed task adds no wait.
                _service.DoAllPolingSync();
            await Task.CompletedTask;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "UltraPollingJob failed");
            }
        }
    }
}
