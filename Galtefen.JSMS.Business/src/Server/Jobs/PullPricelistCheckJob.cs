using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Pulling;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every minute: pulls the store's price list from the cloud when it changed and updates pricing.
    /// </summary>
    [DisallowConcurrentExecution]
    public class PullPricelistCheckJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly PriceListPullingService _service;

        public PullPricelistCheckJob(PriceListPullingService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                await _service.PullPriceListAndUpdatePricing(false);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "PullPricelistCheckJob failed");
            }
        }
    }
}
