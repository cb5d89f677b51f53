using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every 4 hours: brings the rolled-up daily sales up to date with the database's own
    /// maintenance procedure (Maint_RolledUpDailySales, which the migrations create).
    /// </summary>
    [DisallowConcurrentExecution]
    public class RollUpMaintenanceJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly IAppSession _appSession;

        public RollUpMaintenanceJob(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    await uow.ExecuteNonQueryAsync("EXEC Maint_RolledUpDailySales");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "RollUpMaintenanceJob failed");
            }
        }
    }
}
