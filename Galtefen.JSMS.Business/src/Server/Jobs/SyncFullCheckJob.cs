using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 4 hours: validates the invoices against the cloud day by day from the last day validated.
    /// </summary>
    [DisallowConcurrentExecution]
    public class SyncFullCheckJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly InvoiceSyncService _service;

        public SyncFullCheckJob(InvoiceSyncService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                _service.ValidateEverything(false);
            await Task.CompletedTask;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "SyncFullCheckJob failed");
            }
        }
    }
}
