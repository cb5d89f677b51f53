using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Services.Couch;
using Galtefen.JSMS.Business.Services.InventoryTasks;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Mondays at 01:30: the nightly maintenance (NightlyMaintenanceJobRunner).
    /// </summary>
    [DisallowConcurrentExecution]
    public class NightlyMaintenanceJob : IJob
    {
        public Task Execute(IJobExecutionContext context)
        {
            return NightlyMaintenanceJobRunner.Run();
        }
    }

    /// <summary>
    /// The nightly maintenance, from the job or `charmc maintenance all`: inventory tasks, the
    /// CouchDB compaction and the database's maintenance procedure, each on its own so one
    /// failing does not stop the others.
    /// </summary>
    public static class NightlyMaintenanceJobRunner
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public static Task Run()
        {
            var refEvent = Guid.NewGuid();
            RunStep("inventory tasks", () => ServiceLocator.Resolve<InventoryTaskMaintenance>().RunMaintenance(refEvent));
            RunStep("couch", () => ServiceLocator.Resolve<CouchMaintenance>().RunMaintenance(refEvent));
            RunStep("database", () => ServiceLocator.Resolve<DatabaseMaintenance>().Execute());
            return Task.CompletedTask;
        }

        private static void RunStep(string name, Action step)
        {
            try
            {
                _logger.Info("Nightly maintenance: {0}", name);
                step();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Nightly maintenance of {0} failed", name);
            }
        }
    }
}
