/*
 * Quartz job that awaits InterStoreTransferService.ProcessNewIncomingOrders and logs any exception
 * instead of rethrowing it. DisallowConcurrentExecution keeps one download of this job running at
 * a time.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.InterStoreTransfers;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 10 minutes: downloads the transfers other stores sent to this one.
    /// </summary>
    [DisallowConcurrentExecution]
    public class TransfersDownloadJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly InterStoreTransferService _service;

        public TransfersDownloadJob(InterStoreTransferService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // The await keeps the run open until processing ends, and it routes a faulted task
                // into the catch.
                await _service.ProcessNewIncomingOrders();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "TransfersDownloadJob failed");
            }
        }
    }
}
