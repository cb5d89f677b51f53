/*
 * Quartz job that calls PriceWithTaxSetter.UpdatePricing on each firing and logs any exception
 * instead of passing it to the scheduler. DisallowConcurrentExecution keeps Quartz from starting a
 * second run of this job while one is still going.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.Products;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Once, a second after the scheduler starts: recalculates the prices with tax.
    /// </summary>
    [DisallowConcurrentExecution]
    public class CalcPricingJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly PriceWithTaxSetter _service;

        public CalcPricingJob(PriceWithTaxSetter service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                _service.UpdatePricing();
            // UpdatePricing is a synchronous call, so Execute returns only after it finishes.
            // Awaiting an already completed task never yields.
            await Task.CompletedTask;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "CalcPricingJob failed");
            }
        }
    }
}
