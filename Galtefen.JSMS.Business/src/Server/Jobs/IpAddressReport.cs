/*
 * Quartz job that awaits ServerIpProvisioningService.Run and logs any exception instead of
 * rethrowing it. DisallowConcurrentExecution stops a second run of this job from starting while a
 * report is still in progress.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.Provioning;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every minute: reports the server's IP addresses to the cloud.
    /// </summary>
    [DisallowConcurrentExecution]
    public class IpAddressReport : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly ServerIpProvisioningService _service;

        public IpAddressReport(ServerIpProvisioningService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // The token taken from ServerState.Shared goes to the service. A cancellation that
                // surfaces as an exception is logged like any other failure.
                await _service.Run(ServerState.Shared.GetCancellationToken());
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "IpAddressReport failed");
            }
        }
    }
}
