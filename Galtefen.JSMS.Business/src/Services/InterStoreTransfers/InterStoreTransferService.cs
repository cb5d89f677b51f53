/*
 * Moves stock between stores through the cloud inter-store transfer API and mirrors each transfer
 * locally as a ReceivedOrder. For outgoing transfers, the cloud transfer is created with Create,
 * or fetched with Get when the local record already holds a master id, and its lines are then
 * reported with Sent. For incoming transfers, ids come from GetIncomingTransfers; each one is
 * fetched with Get and written into a ReceivedOrder of type InterStoreTransfer. The three
 * background jobs each check a setting, take their own SQL Server distributed lock for up to 30
 * seconds, and skip the run on TimeoutException. The stored InterStoreTransferMasterId links local
 * records to cloud transfers, so a rerun updates a record instead of duplicating it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Constants;
using NLog;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.CharmSysCloud.Dto.StoreApi.InterStoreTransfers;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.Model.ECom;
using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.JSMS.Business.Services.Analytics;
using Medallion.Threading.SqlServer;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Services.ProductLocations;
using Galtefen.Charm.Objects.DTO.Inventory;
using System.Data;
using Galtefen.Charm.Objects;
using Galtefen.JSMS.Business.Services.Framework.SystemValues;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.InterStoreTransfers
{
    /// <summary>
    /// Apart from the injected services, no state is kept between calls, and every job opens its
    /// own units of work, so one instance can serve repeated scheduled runs.
    /// </summary>
    public class InterStoreTransferService
    {
        /// <summary>
        /// Cloud API client; every remote call in this class goes through its InterStoreTransfers
        /// endpoints.
        /// </summary>
        private readonly CharmSysCloudClient _client;
        /// <summary>
        /// Source of the feature switches and the configured ids (inventory location, receiving
        /// store); they are read on each call, so a changed setting applies from the next run.
        /// </summary>
        private readonly ISettingsCoordinator _settingsCoordinator;
        /// <summary>
        /// Opens the XPO units of work; the jobs open a fresh one per transfer or per order, so one
        /// failure does not roll back work that has already committed.
        /// </summary>
        private readonly IAppSession _appSession;
        /// <summary>
        /// Its XPO connection string is the database that holds the distributed locks, so all app
        /// instances sharing that database contend for the same locks.
        /// </summary>
        private readonly ServerConnectionInfo _connectionInfo;
        /// <summary>
        /// Used only by DownloadIncomingTransfers to choose the location of downloaded transfers.
        /// </summary>
        private readonly DefaultLocationService _defaultLocationService;
        /// <summary>
        /// Holds the consecutive-failure counter and the last-processed time for
        /// ProcessNewIncomingOrders.
        /// </summary>
        private readonly SystemValuesProvider _valuesProvider;

        private ILogger _logger = LogManager.GetCurrentClassLogger();

        public InterStoreTransferService(
            CharmSysCloudClient client,
            ISettingsCoordinator settingsCoordinator,
            IAppSession appSession,
            ServerConnectionInfo connectionInfo,
            DefaultLocationService defaultLocationService,
            SystemValuesProvider valuesProvider
        ) {
            this._client = client;
            this._settingsCoordinator = settingsCoordinator;
            this._appSession = appSession;
            this._connectionInfo = connectionInfo;
            this._defaultLocationService = defaultLocationService;
            this._valuesProvider = valuesProvider;
        }

        /// <summary>
        /// Passes the cloud's store list straight through, with no filtering or caching.
        /// </summary>
        public async Task<IEnumerable<InterStoreTransferStoreDto>> GetStores()
        {
            return await this._client.InterStoreTransfers.Stores();
        }

        /// <summary>
        /// Books incoming click-and-collect transfers straight into stock: each becomes a submitted
        /// ReceivedOrder at the configured inventory location and is then reported to the cloud as
        /// received. Runs only when the receive setting is true, while ProcessNewIncomingOrders
        /// runs only when that same setting is false, so at most one of the two handles incoming
        /// transfers.
        /// </summary>
        public async Task ProcessIncomingEComClickAndCollectTransfers()
        {
            bool shouldCreate = this._settingsCoordinator.system.getSettingAsBool(
                SettingKeys.skCharmSysCloudExtSiteApiReceiveClickAndCollectTransfers, false);

            if (!shouldCreate) {
                return;
            }

            // The lock is named, so only one app instance per database runs this job at a time;
            // the other jobs use different names and do not block it.
            var distLock = new SqlDistributedLock($"ISTP_", this._connectionInfo.XpoConnectionString);
            try
            {
                // AcquireAsync with a timeout throws TimeoutException if the lock is still held
                // after 30 seconds; the catch below turns that into a log line and a skipped run.
                using (await distLock.AcquireAsync(TimeSpan.FromSeconds(30)))
                {
                    int locationId = this._settingsCoordinator.system.getSettingAsInt(
                        SettingKeys.skCharmSysCloudExtSiteApiInventoryLocationId, 0);

                    // A missing location ends the whole run, whereas a missing transfer only skips
                    // one id; this exception is not a TimeoutException, so it reaches the caller.
                    if (locationId == 0)
                    {
                        throw new Exception("Location id is not set");
                    }

                    var incomingTransfers = await this._client.InterStoreTransfers.GetIncomingTransfers();

                    foreach (int incomingTransferId in incomingTransfers)
                    {
                        // One unit of work per transfer, so each transfer commits on its own and a
                        // later failure leaves the earlier ones committed.
                        using (UnitOfWork uow = this._appSession.BeginUnitOfWork())
                        {
                            var transferDto = await this._client.InterStoreTransfers.Get(incomingTransferId);

                            // Loaded inside this unit of work because XPO objects belong to the
                            // session that loaded them, and ro.location must come from uow.
                            var location = await uow.Query<ProductLocation>().FirstOrDefaultAsync(l => l.id == locationId);

                            if (location == null)
                            {
                                throw new Exception($"Location with id {locationId} was not found.");
                            }

                            if (transferDto == null)
                            {
                                _logger.Error("transfer not found?");
                                continue;
                            }

                            // Matching on master id and type makes the job repeatable: a transfer
                            // seen on an earlier run reuses its ReceivedOrder instead of creating
                            // a second one.
                            var ro = await uow.Query<ReceivedOrder>()
                                .Where(o => o.InterStoreTransferMasterId == transferDto.Id.Value && o.type == ReceivedOrderType.InterStoreTransfer)
                                .FirstOrDefaultAsync();

                            if (ro == null)
                            {
                                ro = new ReceivedOrder(uow)
                                {
                                    type = ReceivedOrderType.InterStoreTransfer,
                                    InterStoreTransferMasterId = transferDto.Id.Value,
                                };
                            }

                            // A submitted order is left unchanged, so stock is booked only once
                            // per transfer even if the cloud keeps listing it as incoming.
                            if (!ro.isSubmitted)
                            {
                                ro.roNumber = transferDto.TransferNumber;
                                ro.RefStoreMasterId = transferDto.SendingStore.Id;
                                ro.RefStoreCode = transferDto.SendingStore.Code;
                                ro.RefStoreInternationalId = transferDto.SendingStore.InternationalId;
                                ro.RefStoreName = transferDto.SendingStore.Name;

                                // Lines with no QtySent are skipped. Style numbers are compared
                                // lowercased on both sides, so "AB12" matches "ab12".
                                foreach (InterStoreTransferItemDto transferItem in transferDto.Items)
                                {
                                    if (!transferItem.QtySent.HasValue)
                                    {
                                        continue;
                                    }

                                    var product = await uow.Query<Product>().FirstOrDefaultAsync(p => p.styleNumber.ToLower() == transferItem.StyleNumber.ToLower());

                                    // Unlike DownloadIncomingTransfers, an unknown product aborts
                                    // the whole run here; the unit of work is disposed without a
                                    // commit, so this transfer leaves no partial order.
                                    if (product == null)
                                    {
                                        this._logger.Error("unable to find product " + transferItem.StyleNumber);
                                        throw new Exception("Error product not found");
                                    }

                                    // QtySent is passed for both quantity arguments, whereas the
                                    // download path passes 0 for the second one.
                                    ro.addNewDetail(product, transferItem.QtySent.Value, transferItem.QtySent.Value);
                                }

                                // Date, location and totals are set before
                                // SetStoreTransferAsReceived and WillSave; only CommitChanges
                                // writes any of it, so nothing is saved if an earlier step throws.
                                ro.SubmittedDate = DateTime.Now;
                                ro.location = location;
                                ro.CalculateTotals();
                                ro.SetStoreTransferAsReceived();

                                ro.WillSave();

                                uow.CommitChanges();
                            }

                            // This call runs whether or not this pass submitted the order. A
                            // transfer still listed as incoming is reported again with the stored
                            // quantities, and if the call fails after the commit, the next run
                            // skips the booking and reaches this report directly.
                            await this._client.InterStoreTransfers.Received(new InterStoreTransferSentDto()
                            {
                                Id = ro.InterStoreTransferMasterId.Value,
                                TransferDate = DateTime.Now,
                                Items = ro.receivedOrderDetails.Select(x => new InterStoreTransferSentItemDto()
                                {
                                    Qty = x.qtyreceived,
                                    StyleNumber = x.product.styleNumber
                                }).ToList()
                            });
                        }
                    }
                }
            }
            catch (TimeoutException)
            {
                _logger.Info("Unable to aquire lock");
            }
        }

        /// <summary>
        /// Finds click-and-collect orders that are ready for pick-up and whose transfer is not
        /// marked complete, then runs PerformTransferForEComOrderIfNeeded on each one under the
        /// lock.
        /// </summary>
        public async Task CreateTransfersForEComOrdersNeedingTransfers()
        {
            bool shouldCreate = this._settingsCoordinator.system.getSettingAsBool(
                SettingKeys.skCharmSysCloudExtSiteApiAcceptClickAndCollect, false);

            if (!shouldCreate)
            {
                return;
            }

            var distributedLock = new SqlDistributedLock($"ISTE_", this._connectionInfo.XpoConnectionString);

            this._logger.Info("Checking for EComOrders needing transfers created");

            this._logger.Debug("Acquiring Lock");
            try
            {
                using (await distributedLock.AcquireAsync(TimeSpan.FromSeconds(30)))
                {
                    this._logger.Debug("Lock Acquired");

                    // This unit of work only lists the ids; each order is then reloaded in its own
                    // nuow, so its changes commit separately from the others.
                    using (UnitOfWork uow = this._appSession.BeginUnitOfWork())
                    {
                        // InterStoreTransferCompleted is nullable, so both false and null count as
                        // not done.
                        var ecomOrderIds = uow.Query<EComOrder>().Where(eo =>
                            eo.State == EComOrderState.ReadyForPickUp
                            && eo.Type == EComOrderType.ClickCollect
                            && (eo.InterStoreTransferCompleted == false || eo.InterStoreTransferCompleted == null)
                        ).Select(eo => eo.id).ToList();

                        this._logger.Info($"{ecomOrderIds.Count} order(s) found");

                        foreach (int eComOrderId in ecomOrderIds)
                        {
                            using (UnitOfWork nuow = _appSession.BeginUnitOfWork())
                            {
                                var eComOrder = nuow.Query<EComOrder>().First(eo => eo.id == eComOrderId);

                                // An exception for one order is logged and the loop moves on to
                                // the next order.
                                try
                                {
                                    await PerformTransferForEComOrderIfNeeded(eComOrder);
                                    this._logger.Info("Transfer created for eComOrder " + eComOrder.OrderNumber);
                                }
                                catch (Exception ex)
                                {
                                    this._logger.Error(ex, "Unexpected exception");
                                }
                                // Commits even after a failure, so a master id set by a successful
                                // Create is kept, and the next run fetches that transfer with Get
                                // instead of creating another.
                                nuow.CommitChanges();
                            }

                        }
                    }
                }
            }
            catch (TimeoutException)
            {
                this._logger.Info("Unable to aquire lock");
            }
        }

        /// <summary>
        /// Creates or reuses the cloud transfer for one click-and-collect order, rebuilds a local
        /// Sent ReceivedOrder from the order's items needing transfers, and reports it with Sent.
        /// It works in order.Session and never commits, so the caller must commit to keep the
        /// master id, the ReceivedOrder and the completed flag.
        /// </summary>
        public async Task PerformTransferForEComOrderIfNeeded(EComOrder order)
        {
            // Any other type or state is a silent no-op, so callers may pass any order.
            if (order.Type != EComOrderType.ClickCollect || order.State != EComOrderState.ReadyForPickUp) {
                return;
            }

            int transferToStoreId = this._settingsCoordinator.system.getSettingAsInt(
                SettingKeys.skCharmSysCloudExtSiteApiTransferToStoreId, 0
            );

            var shouldCreate = this._settingsCoordinator.system.getSettingAsBool(
                SettingKeys.skCharmSysCloudExtSiteApiCreateTransfersClickCollect, false
            );

            if (!shouldCreate)
            {
                return;
            }

            // The receiving store id is only required once creation is enabled; with creation off,
            // a zero id is never checked.
            if (transferToStoreId == 0)
            {
                throw new InvalidOperationException($"eComTransferToStoreId is not set");
            }

            if (order.ReservedLocation == null)
            {
                throw new InvalidOperationException($"eComOrder must have a reserve location");
            }

            this._logger.Info("Performing Transfer for eComOrder " + order.OrderNumber);

            // For order number 1042, the cloud transfer number is "CCST-1042".
            string transferNumber = "CCST-" + order.OrderNumber;
            InterStoreTransferDto transferDto;
            if (!order.InterStoreTransferMasterId.HasValue)
            {
                this._logger.Info("Creating Transfer On Cloud");

                // TransferType 2 is used here, while SendReceivedOrder uses 1.
                var createTransferDto = new InterStoreTransferCreateDto()
                {
                    ReceivingStoreId = transferToStoreId,
                    TransferNumber = transferNumber,
                    TransferType = 2
                };

                var createResult = await this._client.InterStoreTransfers.Create(createTransferDto);

                // The created transfer must come back with an id. Otherwise nothing is linked, the
                // order stays unmarked, and the throw lets the next run try again.
                if (createResult != null && createResult.Id.HasValue)
                {
                    order.InterStoreTransferMasterId = createResult.Id.Value;
                    this._logger.Info($"Transfer Created With Id {order.InterStoreTransferMasterId}");
                }
                else
                {
                    this._logger.Error("Unable to create transfer");
                    throw new Exception("Unable to create transfer order?");
                }

                transferDto = createResult;
            }
            else
            {
                this._logger.Info("Transfer already exists, puliing from cloud");

                transferDto = await this._client.InterStoreTransfers.Get(order.InterStoreTransferMasterId.Value);

                if (transferDto == null)
                {
                    throw new Exception($"Unable to get transfer order");
                }
            }

            // Keyed on master id and type Sent, so reruns for the same order find the same local
            // record.
            var ro = order.Session.Query<ReceivedOrder>().FirstOrDefault(o =>
                o.type == ReceivedOrderType.Sent && o.InterStoreTransferMasterId == order.InterStoreTransferMasterId
            );

            if (ro == null)
            {
                ro = new ReceivedOrder(order.Session)
                {
                    type = ReceivedOrderType.Sent,
                    InterStoreTransferMasterId = order.InterStoreTransferMasterId
                };
            }

            // A submitted or voided record is not sent again, but the order is still marked
            // complete at the end.
            if (!ro.isSubmitted && !ro.isVoided)
            {
                ro.RefStoreMasterId = transferDto.ReceivingStore.Id;
                ro.RefStoreName = transferDto.ReceivingStore.Name;
                ro.RefStoreCode = transferDto.ReceivingStore.Code;
                ro.RefStoreInternationalId = transferDto.ReceivingStore.InternationalId;
                ro.roNumber = transferDto.TransferNumber;
                ro.location = order.ReservedLocation;

                // All existing detail lines are removed and deleted first, so the lines are
                // rebuilt from what the order needs now.
                if (ro.receivedOrderDetails.Any())
                {
                    foreach (var rod in ro.receivedOrderDetails.ToList())
                    {
                        ro.receivedOrderDetails.Remove(rod);
                        rod.Delete();
                    }
                }

                int matching = 0;
                int updated = 0;
                int added = 0;
                int deleted = 0;

                // Each item's product and QtyToTransferOut become one detail line; if a line for
                // that product is already present, its quantity is set to the new value.
                var itemsNeedingTransfers = order.GetProductsNeedingTransfers();

                foreach (ItemNeedingTransfer item in itemsNeedingTransfers)
                {
                    ReceivedOrderDetail roDetail = ro.receivedOrderDetails.FirstOrDefault(rod => rod.product.id == item.Product.id);

                    if (roDetail == null)
                    {
                        roDetail = new ReceivedOrderDetail(order.Session)
                        {
                            ReceivedOrder = ro,
                            product = item.Product
                        };

                        ro.receivedOrderDetails.Add(roDetail);
                        roDetail.qtyreceived = item.QtyToTransferOut;

                        added++;
                    }
                    else if (roDetail.qtyreceived == item.QtyToTransferOut)
                    {
                        matching++;
                    }
                    else
                    {
                        roDetail.qtyreceived = item.QtyToTransferOut;
                        updated++;
                    }
                }

                // Lines whose product is not among the items needing transfers are removed and
                // deleted, so no stale product is sent.
                foreach (ReceivedOrderDetail roDetail in ro.receivedOrderDetails.ToList())
                {
                    if (!itemsNeedingTransfers.Any(o => o.Product.id == roDetail.product.id))
                    {
                        ro.receivedOrderDetails.Remove(roDetail);
                        roDetail.Delete();
                        deleted++;
                    }
                }

                this._logger.Info($"Transfer Details Updated [M={matching}, U={updated}, I={added}, D={deleted}]");
                this._logger.Info($"Sending Transfer");

                // Quantities are sent as absolute values, so a stored -3 is reported as 3; the
                // transfer date is the order's fulfilled date when it has one, otherwise now.
                var transferSentDto = new InterStoreTransferSentDto
                {
                    Id = transferDto.Id.Value,
                    TransferDate = order.FulfilledDate ?? DateTime.Now,
                    Items = ro.receivedOrderDetails.Select(
                            rod => new InterStoreTransferSentItemDto() { StyleNumber = rod.product.styleNumber, Qty = Math.Abs(rod.qtyreceived) }
                        ).ToList()
                };

                await this._client.InterStoreTransfers.Sent(transferSentDto);

                // Marked submitted only after Sent returns, so a failed call leaves the record
                // open for the next attempt.
                ro.isSubmitted = true;
                ro.SubmittedDate = DateTime.Now;
            }

            // Also reached when the record was already submitted or voided, which stops the order
            // from being selected again.
            order.InterStoreTransferCompleted = true;
        }


        /// <summary>
        /// Sends a manually prepared ReceivedOrder of type Sent: it creates the cloud transfer to
        /// RefStoreMasterId when none is linked, reports the lines with Sent and marks the order
        /// submitted. Any other type returns null and changes nothing. Nothing is committed here;
        /// the changes stay in the order's session for the caller to save.
        /// </summary>
        public async Task<ReceivedOrder> SendReceivedOrder(ReceivedOrder order)
        {
            if (order.type != ReceivedOrderType.Sent)
                return null;

            this._logger.Info("Performing Transfer for eComOrder " + order.roNumber);

            string transferNumber = order.roNumber;
            InterStoreTransferDto transferDto;
            if (!order.InterStoreTransferMasterId.HasValue)
            {
                this._logger.Info("Creating Transfer On Cloud");

                // RefStoreMasterId must be set when no master id exists; .Value on an empty
                // nullable throws InvalidOperationException before any cloud call.
                var createTransferDto = new InterStoreTransferCreateDto()
                {
                    ReceivingStoreId = order.RefStoreMasterId.Value,
                    TransferNumber = transferNumber,
                    TransferType = 1
                };
                var createResult = await this._client.InterStoreTransfers.Create(createTransferDto);

                if (createResult != null && createResult.Id.HasValue)
                {
                    order.InterStoreTransferMasterId = createResult.Id.Value;
                    this._logger.Info($"Transfer Created With Id {order.InterStoreTransferMasterId}");
                }
                else
                {
                    this._logger.Error("Unable to create transfer");
                    throw new Exception("Unable to create transfer order?");
                }

                transferDto = createResult;
            }
            else
            {
                this._logger.Info("Transfer already exists, puliing from cloud");

                transferDto = await this._client.InterStoreTransfers.Get(order.InterStoreTransferMasterId.Value);

                if (transferDto == null)
                {
                    throw new Exception($"Unable to get transfer order");
                }
            }

            // The local store fields are refreshed from the cloud's receiving store, replacing
            // whatever the caller had entered.
            order.RefStoreMasterId = transferDto.ReceivingStore.Id;
            order.RefStoreName = transferDto.ReceivingStore.Name;
            order.RefStoreCode = transferDto.ReceivingStore.Code;
            order.RefStoreInternationalId = transferDto.ReceivingStore.InternationalId;

            this._logger.Info($"Sending Transfer's details");

            // Unlike the click-and-collect path, this one includes the tracking number and always
            // uses the current time as the transfer date.
            var transferSentDto = new InterStoreTransferSentDto
            {
                Id = transferDto.Id.Value,
                TransferDate = DateTime.Now,
                TrackingNumber = order.ShippingTrackingNumber,
                Items = order.receivedOrderDetails.Select(
                        rod => new InterStoreTransferSentItemDto() { StyleNumber = rod.product.styleNumber, Qty = Math.Abs(rod.qtyreceived) }
                    ).ToList()
            };

            await this._client.InterStoreTransfers.Sent(transferSentDto);

            // pickedupDate and SubmittedDate both get the time of sending.
            order.isSubmitted = true;
            order.pickedupDate = DateTime.Now;
            order.SubmittedDate = DateTime.Now;

            return order;
        }

        /// <summary>
        /// Downloads incoming transfers as ReceivedOrders awaiting verification and returns how
        /// many were written, or 0 when the lock is busy. Runs only when the
        /// receive-click-and-collect setting is false, the opposite switch from
        /// ProcessIncomingEComClickAndCollectTransfers.
        /// </summary>
        public async Task<int> ProcessNewIncomingOrders()
        {
            bool shouldProcess = !this._settingsCoordinator.system.getSettingAsBool(
               SettingKeys.skCharmSysCloudExtSiteApiReceiveClickAndCollectTransfers, false);

            if (!shouldProcess)
                return 0;

            var distLock = new SqlDistributedLock($"ISTPI_", this._connectionInfo.XpoConnectionString);

            this._logger.Info("Checking for incoming transfers");

            this._logger.Debug("Acquiring Lock");
            try
            {
                using (await distLock.AcquireAsync(TimeSpan.FromSeconds(30)))
                {
                    this._logger.Debug("Lock Acquired");

                    using (this._appSession.BeginUnitOfWork())
                    {
                        // Consecutive-failure counter: it is reset to 0 after a success; on
                        // failure, the value read here plus one is stored before the exception is
                        // rethrown (for example, 2 becomes 3).
                        int concurrentFailures = (await this._valuesProvider.GetValueAsIntegerAsync(
                            SystemValueKeys.InterStoreTransfersIncomingProcessingConcurrentFailures, 0)).GetValueOrDefault();

                        try
                        {
                            int processed = await DownloadIncomingTransfers();

                            // Records one telemetry event per successful run, with the number of
                            // transfers written as its metric.
                            TelemetryClient.TrackEvent(
                                "InterStoreTransferService_ProcessNewIncomingOrders",
                                properties: null, 
                                metrics: new Dictionary<string, double>() {
                                    { "processed", processed }
                                }
                            );

                            await this._valuesProvider.SetValueAsync(
                                SystemValueKeys.InterStoreTransfersIncomingProcessingConcurrentFailures, 0);

                            await this._valuesProvider.SetValueAsync(
                                SystemValueKeys.InterStoreTransfersIncomingProcessingLastTimeProcessed, DateTime.Now
                            );

                            return processed;
                        }
                        catch (Exception ex)
                        {
                            this._logger.Error(ex);

                            TelemetryClient.TrackException(ex, new Dictionary<string, string>()
                            {
                                { "service", "InterStoreTransferService" }
                            });

                            await this._valuesProvider.SetValueAsync(
                                SystemValueKeys.InterStoreTransfersIncomingProcessingConcurrentFailures, concurrentFailures + 1
                            );

                            throw;
                        }
                    }
                }
            }
            catch (TimeoutException)
            {
                // Only a lock timeout is swallowed here; errors from the download are rethrown
                // above and reach the caller.
                return 0;
            }
        }

        /// <summary>
        /// Writes each incoming transfer that is not yet submitted into a ReceivedOrder of type
        /// InterStoreTransfer with status AwaitingRecVerification, committing each in its own unit
        /// of work. Returns the number committed, which also counts transfers refreshed on a later
        /// run while still unsubmitted.
        /// </summary>
        private async Task<int> DownloadIncomingTransfers()
        {
            var incomingTransfers = await this._client.InterStoreTransfers.GetIncomingTransfers();
            int transfersDownloaded = 0;

            foreach (int incomingTransferId in incomingTransfers)
            {
                using (UnitOfWork uow = this._appSession.BeginUnitOfWork())
                {
                    var transferDto = await this._client.InterStoreTransfers.Get(incomingTransferId);

                    if (transferDto == null)
                    {
                        _logger.Error("transfer not found?");
                        continue;
                    }

                    var ro = await uow.Query<ReceivedOrder>()
                        .Where(o => o.InterStoreTransferMasterId == transferDto.Id.Value && o.type == ReceivedOrderType.InterStoreTransfer)
                        .FirstOrDefaultAsync();

                    // The location comes from the default purchase-order location, resolved in
                    // this unit of work so it belongs to the same session as ro.
                    var location = this._defaultLocationService.GetDefaultLocationForPurchaseOrder(uow);

                    if (ro == null)
                    {
                        // Tracking number and sent date are set only when the record is first
                        // created and are not refreshed on later runs.
                        ro = new ReceivedOrder(uow)
                        {
                            type = ReceivedOrderType.InterStoreTransfer,
                            InterStoreTransferMasterId = transferDto.Id.Value,
                            ShippingTrackingNumber = transferDto.TrackingNumber,
                            pickedupDate = transferDto.SentDate,
                        };
                    }

                    if (!ro.isSubmitted)
                    {
                        ro.roNumber = transferDto.TransferNumber;
                        ro.RefStoreMasterId = transferDto.SendingStore.Id;
                        ro.RefStoreCode = transferDto.SendingStore.Code;
                        ro.RefStoreInternationalId = transferDto.SendingStore.InternationalId;
                        ro.RefStoreName = transferDto.SendingStore.Name;

                        foreach (InterStoreTransferItemDto transferItem in transferDto.Items)
                        {
                            if (!transferItem.QtySent.HasValue)
                            {
                                continue;
                            }

                            var product = await uow.Query<Product>().FirstOrDefaultAsync(p => p.styleNumber.ToLower() == transferItem.StyleNumber.ToLower());

                            // As a result, the local order can hold fewer lines than the cloud
                            // transfer.
                            if (product == null)
                            {
                                /// this will skip missing products..
                                this._logger.Error("unable to find product " + transferItem.StyleNumber);
                                continue;
                            }

                            // The second quantity starts at 0; it is filled in when the store
                            // verifies what arrived.
                            ro.addNewDetail(product, transferItem.QtySent.Value, 0);
                        }

                        ro.status = ReceivedOrderStatus.AwaitingRecVerification;
                        ro.CalculateTotals();
                        ro.location = location;

                        uow.CommitChanges();

                        transfersDownloaded++;
                    }
                }
            }

            return transfersDownloaded;
        }


        /// <summary>
        /// Reports a verified incoming ReceivedOrder to the cloud as received, sending each line's
        /// qtyreceived as stored (not as an absolute value). The order must have a master id, or
        /// .Value throws InvalidOperationException; the local order itself is not changed.
        /// </summary>
        public async Task ReceivedOrderOnStore(ReceivedOrder order)
        {
            await this._client.InterStoreTransfers.Received(new InterStoreTransferSentDto()
            {
                Id = order.InterStoreTransferMasterId.Value,
                TransferDate = DateTime.Now,
                Items = order.receivedOrderDetails.Select(x => new InterStoreTransferSentItemDto()
                {
                    Qty = x.qtyreceived,
                    StyleNumber = x.product.styleNumber
                }).ToList()
            });
        }
    }
}
