/*
 * A Quartz job that validates replicated data for five entity types in sequence. It uses the same
 * Run pattern as the replicator job: resolve a MainReplicationRunner, log the type and call the
 * validation action. Exceptions from any single validation are logged and swallowed so the rest
 * still run.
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
    /// Overlapping runs of this job are prevented by Quartz.
    /// </summary>
    [DisallowConcurrentExecution]
    public class ReplicationValidationJob : IJob
    {
        private static Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        private PriceWithTaxSetter _runner;
        public ReplicationValidationJob(PriceWithTaxSetter runner)
        {
            _runner = runner;
        }
        /// <summary>
        /// A thrown validation is logged as an error and not rethrown, so Execute still reaches the
        /// types after it.
        /// </summary>
        public void Run(ReplicatedEntityType entityType, Action<MainReplicationRunner> runner)
        {
            try
            {
                var replicationRunner = ServiceLocator.Resolve<MainReplicationRunner>();
                _logger.Trace($"Validating {entityType.ToString()}");
                runner(replicationRunner);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Unexpected Exception");
            }
        }

        public async Task Execute(IJobExecutionContext context)
        {
            _logger.Trace("Job Started: CharmSysCloudReplicator Validation");
            Run(ReplicatedEntityType.ProductVendor, (r) => r.ValidateProductVendors());
            Run(ReplicatedEntityType.Book, (r) => r.ValidateBooks());
            Run(ReplicatedEntityType.ProductLocation, (r) => r.ValidateProductLocations());
            Run(ReplicatedEntityType.OtherPaymentType, (r) => r.ValidateOtherPaymentTypes());
            // The window runs from 1 January 2010 to midnight at the start of today, local time,
            // because DateTime.Now.Date drops the time of day.
            Run(ReplicatedEntityType.ProductInventoryLog, (r) => r.ValidateProductInventoryLogs(new DateTime(2010,1,1),DateTime.Now.Date));
            _logger.Trace($"Job Ended: CharmSysCloudReplicator Validation");
        }
    }
}
