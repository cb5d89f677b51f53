using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 10 seconds: runs the database backup that the backup schedule says is due, if any.
    /// </summary>
    [DisallowConcurrentExecution]
    public class BackupJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly IBackupRunner _service;

        public BackupJob(IBackupRunner service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                _service.Run();
            await Task.CompletedTask;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "BackupJob failed");
            }
        }
    }
}
