/*
 * Keeps the local CloudStore table in line with the cloud's store list. SyncStoresIfNeeded takes a
 * SQL Server distributed lock so that only one server instance syncs at a time. It then reads the
 * single CloudDataStatus row to decide whether the last sync is over seven days old, upserts every
 * cloud store by CloudId, and marks local stores missing from the cloud inactive. GetStores only
 * returns the cloud list and does not touch the database.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Xpo;
using Medallion.Threading.SqlServer;
using NLog;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto.StoreApi.InterStoreTransfers;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model.CloudData;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.CloudData
{
    public class CloudStoreDataService
    {
        private readonly CharmSysCloudClient _client;
        private readonly IAppSession _appSession;

        /// <summary>
        /// Numbering starts at 1, so default(SyncResult) is 0 and matches none of the named values.
        /// </summary>
        public enum SyncResult
        {
            SuccessNoSyncNeeded = 1,
            SuccessSynced,
            WarnUnableToAcquireLock,
            WarnSyncFailedButNotNeeded
        }

        private ILogger _logger = LogManager.GetCurrentClassLogger();

        public CloudStoreDataService(CharmSysCloudClient client, IAppSession appSession)
        {
            _client = client;
            _appSession = appSession;
        }

        public async Task<System.Collections.Generic.IEnumerable<InterStoreTransferStoreDto>> GetStores()
        {
            var stores = await _client.InterStoreTransfers.Stores();
            return stores;
        }

        /// <summary>
        /// When called it will acquire Distributed Sync Lock and check if the local database Store data needs to be synced
        /// with cloud server if needed then a SYNC will occur otherwise nothing happens and the lock released to other server
        /// instances
        /// </summary>
        public async Task<SyncResult> SyncStoresIfNeeded(bool forceSync = false, CancellationToken token = default(CancellationToken))
        {
            // Every instance uses this name; mutual exclusion holds only while the name is the
            // same everywhere.
            const string Lockname = "CSDE_P";

            var distributedLock = new SqlDistributedLock(Lockname, _appSession.ConnectionString);

            try
            {
                // If the lock is not free within 30 seconds, AcquireAsync throws TimeoutException,
                // which the outer catch turns into WarnUnableToAcquireLock. The lock stays held
                // until the using block ends, which covers the cloud call.
                using (await distributedLock.AcquireAsync(timeout: System.TimeSpan.FromSeconds(30)))
                using (var uow = new UnitOfWork(_appSession.dataLayer))
                {
                    // When no status row exists, a new one is created in this unit of work; it is
                    // saved only if a sync commits.
                    var cloudDataStatus = await uow.Query<CloudDataStatus>().FirstOrDefaultAsync() ?? new CloudDataStatus(uow);
                    // A missing update time is treated as 2020-01-01, so a store list that has
                    // never synced needs a sync. Example: a last update eight days ago gives
                    // TotalDays 8 > 7, so requiresReSync is true; exactly seven days ago does not
                    // qualify.
                    var requiresReSync = (System.DateTime.Now.Subtract(cloudDataStatus.CloudStoreUpdateTime ?? new System.DateTime(2020, 1, 1)).TotalDays > 7);
                    // forceSync only bypasses the age check; a forced sync that fails returns a
                    // warning instead of throwing unless the data is also stale.
                    var optionalReSync = (forceSync || requiresReSync);

                    _logger.Debug($"CloudStoreUpdateTime = {cloudDataStatus.CloudStoreUpdateTime} / requiresReSync = {requiresReSync} / optionalReSync = {optionalReSync}");

                    if (!optionalReSync)
                    {
                        return SyncResult.SuccessNoSyncNeeded;
                    }

                    try
                    {
                        // make the call
                        var dtoStores = await _client.InterStoreTransfers.Stores();

                        // get current local stores
                        var localStores = await uow.Query<CloudStore>().ToListAsync(token);

                        // Upsert by CloudId: unknown ids create new rows, and known ones are
                        // overwritten and reactivated.
                        foreach (var dtoStore in dtoStores)
                        {
                            var existing = localStores.FirstOrDefault(ls => ls.CloudId == dtoStore.Id);

                            if (existing == null)
                            {
                                existing = new CloudStore(uow);
                                existing.CloudId = dtoStore.Id;
                            }

                            existing.Code = dtoStore.Code;
                            existing.InternationalId = dtoStore.InternationalId;
                            existing.Name = dtoStore.Name;
                            existing.IsActive = true;
                        }

                        // Stores absent from the cloud list are deactivated, not deleted.
                        foreach (var localStore in localStores)
                        {
                            if (!dtoStores.Any(ds => ds.Id == localStore.CloudId))
                            {
                                _logger.Debug($"InActivating local store {localStore.CloudId} - {localStore.Code}");
                                localStore.IsActive = false;
                            }
                        }

                        // The timestamp and all store changes go out in one commit, so a failure
                        // before this point keeps the old update time and the next call tries
                        // again.
                        cloudDataStatus.CloudStoreUpdateTime = System.DateTime.Now;
                        await uow.CommitChangesAsync(token);

                        return SyncResult.SuccessSynced;
                    }
                    catch(System.Exception ex)
                    {
                        _logger.Error(ex);
                        // When the data is stale, the failure reaches the caller as
                        // InvalidOperationException; otherwise it is only logged and reported as
                        // WarnSyncFailedButNotNeeded.
                        if (requiresReSync)
                        {
                            throw new System.InvalidOperationException("Store sync is required but could not be completed.", ex);
                        }
                        return SyncResult.WarnSyncFailedButNotNeeded;
                    }

                }
            }
            catch(System.TimeoutException)
            {
                // Only exceptions raised outside the inner try reach this catch, because the inner
                // catch takes every exception from the cloud call and the commit.
                _logger.Info("Unable to aquire lock");
                return SyncResult.WarnUnableToAcquireLock;
            }

        }
    }
}
