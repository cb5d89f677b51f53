/*
 * Quartz job that calls PartitionedProductSyncService.SyncChangedProducts and logs any exception
 * instead of passing it to the scheduler. DisallowConcurrentExecution keeps two syncs of this job
 * from running at once.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.Couch.PartitionedProductSync;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every minute: sends the products changed since the last sync to CouchDB.
    /// </summary>
    [DisallowConcurrentExecution]
    public class QuickCouchSyncJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly PartitionedProductSyncService _service;

        public QuickCouchSyncJob(PartitionedProductSyncService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                _service.SyncChangedProducts();
            // SyncChangedProducts runs synchronously on the scheduler's thread. Awaiting the
            // completed task never yields.
            await Task.CompletedTask;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "QuickCouchSyncJob failed");
            }
        }
    }
}
