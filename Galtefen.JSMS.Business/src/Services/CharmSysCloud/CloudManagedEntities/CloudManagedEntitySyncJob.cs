/*
 * A Quartz job that won't run concurrently with itself. It resolves the system setting sync
 * service and calls SyncWithCloud with a null first argument and the job's token, then logs and
 * swallows any exception so the scheduler never sees a failed run.
 */
using NLog;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using Quartz;
using System;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.CloudManagedEntities
{
    [DisallowConcurrentExecution]
    public class CloudManagedEntitySyncJob : IJob
    {
        static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                var syncService = ServiceLocator.Resolve<CloudManagedSystemSettingSyncService>();
                await syncService.SyncWithCloud(null, context.CancellationToken);
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }
    }
}
