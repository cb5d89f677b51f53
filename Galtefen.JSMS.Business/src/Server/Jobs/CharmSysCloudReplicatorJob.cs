/*
 * A Quartz job that replicates nine entity types in a fixed order, each through Run, then
 * replicates the realm. Run resolves a MainReplicationRunner from the service locator, logs the
 * entity type and calls the given action. Any exception is logged and swallowed, so a failure in
 * one type does not stop the types after it. ReplicateRealm runs only after all nine calls return.
 */
using NLog;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2;
using Galtefen.JSMS.Business.Services.Products;
using Quartz;
using System;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Quartz will not start this job again while an earlier run is still executing.
    /// </summary>
    [DisallowConcurrentExecution]
    public class CharmSysCloudReplicatorJob: IJob
    {
        private static Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        private PriceWithTaxSetter _runner;
        public CharmSysCloudReplicatorJob(PriceWithTaxSetter runner) 
        {
            _runner = runner;
        }
        /// <summary>
        /// Every call resolves the runner again instead of sharing one across entity types.
        /// Failures are logged and never rethrown.
        /// </summary>
        public void Run(ReplicatedEntityType entityType,  Action<MainReplicationRunner> runner)
        {
            try
            {
                var replicationRunner = ServiceLocator.Resolve<MainReplicationRunner>();
                _logger.Trace($"Replicating {entityType.ToString()}");
                runner(replicationRunner);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Unexpected Exception");
            }
        }

        public async Task Execute(IJobExecutionContext context)
        {
            _logger.Trace("Job Started: CharmSysCloudReplicator");
            // The order here is the order in which the replications run, one after another on the
            // calling thread.
            Run(ReplicatedEntityType.ProductVendor, (r) => r.ReplicateProductVendors());
            Run(ReplicatedEntityType.PurchaseOrder, (r) => r.ReplicatePurchaseOrders());
            Run(ReplicatedEntityType.ProductLocation, (r) => r.ReplicateProductLocations());
            Run(ReplicatedEntityType.ProductInventoryLog, (r) => r.ReplicateProductInventoryLogs());
            Run(ReplicatedEntityType.OtherPaymentType, (r) => r.ReplicateOtherPaymentTypes());
            Run(ReplicatedEntityType.ReceivedOrder, (r) => r.ReplicateReceivedOrders());
            Run(ReplicatedEntityType.InventoryTask, (r) => r.ReplicateInventoryTasks());
            Run(ReplicatedEntityType.Book, (r) => r.ReplicateBooks());
            Run(ReplicatedEntityType.Product, (r) => r.ReplicateProducts());
            _logger.Trace($"done with normal replicatio");
            // This call is outside Run, so its exceptions are not caught here and leave Execute to
            // Quartz.
            await ServiceLocator.Resolve<MainReplicationRunner>().ReplicateRealm();
            _logger.Trace($"Job Ended: CharmSysCloudReplicator");
        }
    }
}
