/*
 * Quartz job that hands each firing to
 * InterStoreTransferService.ProcessIncomingEComClickAndCollectTransfers and logs whatever it
 * throws. DisallowConcurrentExecution keeps two runs from overlapping.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.InterStoreTransfers;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 10 seconds (when click and collect transfers are received): processes the incoming click and collect transfers.
    /// </summary>
    [DisallowConcurrentExecution]
    public class CheckForIncomingClickAndCollectTransfersJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly InterStoreTransferService _service;

        public CheckForIncomingClickAndCollectTransfersJob(InterStoreTransferService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // The await holds the run open until processing completes, so the concurrency
                // guard covers the whole pass. A fault from the task is caught below and not
                // passed to the scheduler.
                await _service.ProcessIncomingEComClickAndCollectTransfers();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "CheckForIncomingClickAndCollectTransfersJob failed");
            }
        }
    }
}
