/*
 * Quartz job that awaits InterStoreTransferService.CreateTransfersForEComOrdersNeedingTransfers
 * and logs any exception. The same service type also backs the click-and-collect and
 * transfer-download jobs. DisallowConcurrentExecution prevents this job from overlapping itself.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.InterStoreTransfers;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 10 seconds: creates the store transfers the downloaded e-commerce orders need.
    /// </summary>
    [DisallowConcurrentExecution]
    public class EComOrderTransferGenerationJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly InterStoreTransferService _service;

        public EComOrderTransferGenerationJob(InterStoreTransferService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // The await keeps the run open until every transfer is created, and it routes a
                // faulted task into the catch.
                await _service.CreateTransfersForEComOrdersNeedingTransfers();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "EComOrderTransferGenerationJob failed");
            }
        }
    }
}
