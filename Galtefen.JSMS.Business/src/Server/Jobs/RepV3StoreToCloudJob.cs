/*
 * Quartz job that awaits ReplicationV3Store2CloudRunner.CheckAndRunIfNeeded and logs any
 * exception. The check for pending changes sits in the runner, not here.
 * DisallowConcurrentExecution keeps firings of this job from overlapping.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 2 seconds: sends the pending replication v3 changes to the cloud.
    /// </summary>
    [DisallowConcurrentExecution]
    public class RepV3StoreToCloudJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly ReplicationV3Store2CloudRunner _service;

        public RepV3StoreToCloudJob(ReplicationV3Store2CloudRunner service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // Execute completes only when the runner's task does, so a long send delays the
                // next firing.
                await _service.CheckAndRunIfNeeded();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "RepV3StoreToCloudJob failed");
            }
        }
    }
}
