/*
 * Upgrades up to 100 ProductInventoryAdjustment records per run, highest id first, and records its
 * progress as system values: start time, end time, and the counts of records below and at or above
 * model version 4. A run is skipped while the highest replication sequence for the queried entity
 * type is ahead of the pushed cloud sequence, unless ignoreReplication is set.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Services.Analytics;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Galtefen.JSMS.Business.Services.Framework.SystemValues;

namespace Galtefen.JSMS.Business.Services.ProductInventoryAdjustments
{
    /// <summary>
    /// This service will migrate the ProductInventoryAdjustment objects that are still below model version 4
    /// to the current model version.
    /// </summary>
    public class ProductInventoryAdjustmentModelMigratorService
    {
        private readonly IAppSession _appSession;
        private readonly SystemValuesProvider _valuesProvider;

        private static ILogger _logger = LogManager.GetCurrentClassLogger();

        public ProductInventoryAdjustmentModelMigratorService(IAppSession appSession, SystemValuesProvider valuesProvider)
        {
            _appSession = appSession;
            _valuesProvider = valuesProvider;
        }

        /// <summary>
        /// Every exception, including cancellation through the token, is logged and sent to
        /// telemetry but not rethrown, so callers see the task finish normally.
        /// </summary>
        public async Task RunModelConversion(CancellationToken token, bool ignoreReplication = false)
        {
            _logger.Debug("Run.");

            try
            {

                await _valuesProvider.SetValueAsync(SystemValueKeys.ProductInventoryModelMigratorLastStartTime, DateTime.Now, token);

                var itemsMigrated = 0;

                using (var uow = _appSession.BeginUnitOfWork())
                {
                    // A null maximum, which happens when no status rows exist, becomes 0. For
                    // example, a maximum of 57 against a pushed sequence of 50 stops the run.
                    var replicationSequence = Convert.ToInt32(await uow.ExecuteScalarAsync("select max(seq) from RepV3EntityStatus where entityType = 13", token) ?? 0);
                    var lastPushedSequence = uow.Query<Model.Replication.v3.RepV3CloudStatus>().Where(r => r.Id == 1).Select(r => r.CloudSequence).FirstOrDefault();

                    if (replicationSequence > lastPushedSequence)
                    {
                        _logger.Info($"Looks like there are adjustments pending to replicate so not running model converter. (maxSequence = {replicationSequence} / lastPushedSequence = {lastPushedSequence}");

                        // Returning here skips both the end-time value and the telemetry event.
                        if (!ignoreReplication) return;
                        else _logger.Info("Just kidding, we're ignoring replication.");
                    }

                    var recordsToMigrate = await uow.Query<Model.ProductInventoryAdjustment>().Where(a => a.ModelVersion < 4)
                        .OrderByDescending(a => a.id).
                        Take(100).ToListAsync(token);

                    foreach (var pia in recordsToMigrate)
                    {
                        pia.UpgradeModelVersion();

                        // Committing after each record keeps the earlier upgrades saved if a later
                        // one throws.
                        uow.CommitChanges();
                        itemsMigrated++;
                    }

                    // Both counts are taken after the batch, so they include this run's upgrades.
                    // The below-4 count is stored under the Version2 key and the rest under the
                    // Version3 key.
                    var totalModel2 = await uow.Query<Model.ProductInventoryAdjustment>().Where(a => a.ModelVersion < 4).CountAsync(token);
                    var totalModel3 = await uow.Query<Model.ProductInventoryAdjustment>().Where(a => a.ModelVersion >= 4).CountAsync(token);

                    await _valuesProvider.SetValueAsync(SystemValueKeys.ProductInventoryModelMigratorTotalVersion2, totalModel2, token);
                    await _valuesProvider.SetValueAsync(SystemValueKeys.ProductInventoryModelMigratorTotalVersion3, totalModel3, token);

                }

                await _valuesProvider.SetValueAsync(SystemValueKeys.ProductInventoryModelMigratorLastEndTime, DateTime.Now, token);

                // ItemsMigrated is 0 when no record was below version 4.
                TelemetryClient.TrackEvent("ProductInventoryAdjustmentMigrate", null, new Dictionary<string, double>() { { "ItemsMigrated", itemsMigrated } });

            }
            catch (Exception e)
            {
                _logger.Error(e);
                TelemetryClient.TrackException(e);
                TelemetryClient.TrackEvent("ProductInventoryAdjustmentMigrateFail");
            }
        }
    }
}
