/*
 * Quartz job that awaits CharmSysCloudExtSiteSalesDownloadService.RunDownloadSalesJob and logs any
 * exception instead of rethrowing it. DisallowConcurrentExecution means a slow download delays the
 * next firing rather than running alongside it.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every minute: downloads the e-commerce site's new orders.
    /// </summary>
    [DisallowConcurrentExecution]
    public class EComOrderDownloadJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly CharmSysCloudExtSiteSalesDownloadService _service;

        public EComOrderDownloadJob(CharmSysCloudExtSiteSalesDownloadService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // Execute stays in progress until the download task completes, so a fault from the
                // task lands in the catch below.
                await _service.RunDownloadSalesJob();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "EComOrderDownloadJob failed");
            }
        }
    }
}
