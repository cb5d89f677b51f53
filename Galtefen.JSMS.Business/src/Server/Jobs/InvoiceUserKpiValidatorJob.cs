/*
 * Quartz job that awaits InvoiceUserKpiValidator.RunValidation and logs any exception rather than
 * rethrowing it. DisallowConcurrentExecution keeps one validation of this job running at a time.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.Validators;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 10 minutes: validates the invoice user KPIs.
    /// </summary>
    [DisallowConcurrentExecution]
    public class InvoiceUserKpiValidatorJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly InvoiceUserKpiValidator _service;

        public InvoiceUserKpiValidatorJob(InvoiceUserKpiValidator service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // A failing validation ends this run with a log entry only. The scheduler sees a
                // normal completion.
                await _service.RunValidation();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "InvoiceUserKpiValidatorJob failed");
            }
        }
    }
}
