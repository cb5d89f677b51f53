/*
 * Quartz job that calls UltraDataFileImportService.ImportPendingFiles and logs any exception
 * instead of rethrowing it. DisallowConcurrentExecution stops a second import of this job from
 * starting while one is running.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.UltraPOSInterface;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 4 hours (Ultra interface enabled): imports the pending Ultra data files.
    /// </summary>
    [DisallowConcurrentExecution]
    public class UltraFileCheckingJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly UltraDataFileImportService _service;

        public UltraFileCheckingJob(UltraDataFileImportService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                _service.ImportPendingFiles();
            // ImportPendingFiles is synchronous, so the whole import runs inside Execute. Awaiting
            // the completed task never yields.
            await Task.CompletedTask;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "UltraFileCheckingJob failed");
            }
        }
    }
}
