/*
 * Quartz job that awaits ProductInventoryAdjustmentModelMigratorService.RunModelConversion and
 * logs any exception it throws. DisallowConcurrentExecution means a long conversion pushes back
 * later firings rather than running two conversions side by side.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.ProductInventoryAdjustments;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every minute: converts the inventory adjustments still in the old model.
    /// </summary>
    [DisallowConcurrentExecution]
    public class ModelMigratorBackgroundJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly ProductInventoryAdjustmentModelMigratorService _service;

        public ModelMigratorBackgroundJob(ProductInventoryAdjustmentModelMigratorService service)
        {
            _service = service;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // The conversion receives the token from ServerState.Shared. The await keeps the
                // run open until the conversion task ends, so its faults reach the catch below.
                await _service.RunModelConversion(ServerState.Shared.GetCancellationToken());
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "ModelMigratorBackgroundJob failed");
            }
        }
    }
}
