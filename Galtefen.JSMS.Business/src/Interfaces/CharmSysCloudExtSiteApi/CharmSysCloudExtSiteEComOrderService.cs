/*
 * Pulls pending e-commerce orders from the external site API into local EComOrder records and
 * reports each outcome back to the site. DownloadPendingEComOrders takes a SQL Server distributed
 * lock, fetches the new orders, and hands each one to DownloadIncomingSiteEComOrder. That method
 * finds or creates the local order in its own unit of work, fills it through
 * MapFromDtoToEComOrder, posts the resulting state to the site, then commits. Per-order outcomes
 * are tallied into DownloadPendingEComOrdersResult, and the batch's own unit of work only stamps
 * the sync time on the stats row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Xpo;
using Medallion.Threading.SqlServer;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;
using Galtefen.JSMS.Business.Model.ECom;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi
{

    public class CharmSysCloudExtSiteEComOrderService
    {
        readonly CharmSysCloudExtSiteApiClient _client;
        readonly IAppSession _appSession;
        readonly ISettingsCoordinator _settingsCoordinator;
        /// <summary>
        /// Used here only to supply the database connection string for the distributed lock.
        /// </summary>
        readonly ServerConnectionInfo _connectionInfo;

        public CharmSysCloudExtSiteEComOrderService(
            CharmSysCloudExtSiteApiClient client,
            IAppSession appSession,
            ISettingsCoordinator settingsCoordinator,
            ServerConnectionInfo connectionInfo
            )
        {
            _client = client;
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
            _connectionInfo = connectionInfo;
            
        }

      
        /// <summary>
        /// Reads a system setting as a bool and falls back to false when the setting is absent.
        /// </summary>
        public bool IsEComOrderDownloadActive()
        {
            return _settingsCoordinator.system.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiAcceptClickAndCollect, false);
        }

        public async Task<DownloadPendingEComOrdersResult> DownloadPendingEComOrders(IProgress<string> progress)
        {
            progress?.Report("Acquiring Lock");
            // The lock name is fixed, so every caller pointing at the same database contends for
            // one lock and batches cannot overlap.
            var @lock = new SqlDistributedLock("CharmSysCloudExtSiteEComOrderService_DownloadPending", _connectionInfo.XpoConnectionString);
            // Waits up to 30 seconds for the lock. Acquisition sits outside the try, so a failure
            // here reaches the caller instead of becoming a Failed result. Disposing the handle at
            // the end of the using releases the lock.
            using (await @lock.AcquireAsync(TimeSpan.FromSeconds(30)))
            {
                try
                {
                    DownloadPendingEComOrdersResult results = new DownloadPendingEComOrdersResult();
                    using (var uow = _appSession.BeginUnitOfWork())
                    {
                        progress?.Report("Preparing to check.");
                        // The cast to int? makes Max yield null on an empty table instead of
                        // throwing.
                        var maxSiteOrderId = uow.Query<EComOrder>().Max(e => (int?)e.SiteEComOrderId);
                        progress?.Report("Checking for new orders");

                        IEnumerable<SiteEComOrderDto> allNew = await _client.GetNewEComOrders();
                        foreach (var order in allNew)
                        {
                            // Each order is saved in its own unit of work, so orders processed
                            // before a later exception stay committed.
                            EComOrderDownloadResult result =  await DownloadIncomingSiteEComOrder(order);
                            // Failed is set only when an order is rejected before mapping, because
                            // of a key conflict or a disallowed existing state. Such orders count
                            // as skipped.
                            if (result.Failed)
                            {
                                results.NumberOfOrdersSkipped++;
                                results.ErrorMessages.Add(result.ErrorMessage);
                                continue;
                            }
                            // Saved orders split by their final state: Store_Accepted counts as
                            // success, while Failed_Store_Validation counts as downloaded with
                            // errors.
                            if (result.DownloadedOrderState == EComOrderState.Store_Accepted)
                                results.NumberOfOrdersDownloadedSuccessfully++;
                            else
                                results.NumberOfOrdersDownloadedWithErrors++;
                        }

                        // Expects a single stats row with id 1.
                        var stats = uow.Query<EComOrderStats>().Where(i => i.id == 1).FirstOrDefault();
                        stats.LastSyncCheckTime = DateTime.Now;
                        uow.CommitChanges();
                        return results;
                    }
                }
                catch (Exception e)
                {
                    // Any exception from fetching, per-order processing or the commit collapses
                    // into one Failed result, and the counts gathered so far are dropped.
                    return new DownloadPendingEComOrdersResult()
                    {
                        ErrorMessage = "Exception: $" + e.Message,
                        Failed = true
                    };
                }
            }
        }

        /// <summary>
        /// Upserts one site order. It rejects conflicts and non-retryable states, otherwise maps
        /// the DTO and reports the state to the site before committing locally. The returned Failed
        /// flag covers only rejections, while mapping problems show up in DownloadedOrderState.
        /// </summary>
        public async Task<EComOrderDownloadResult> DownloadIncomingSiteEComOrder(SiteEComOrderDto dto)
        {
            
               
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Matches on either key, so a row that shares only the site id or only the order
                // number is also found.
                var ecomOrder = await uow.Query<EComOrder>().Where(o => o.SiteEComOrderId == dto.Id || o.OrderNumber == dto.OrderNumber).FirstOrDefaultAsync();
                if (ecomOrder != null)
                {
                    // For example, incoming 42/A100 matching an existing 42/A099 is a conflict.
                    // The site is told Failed_Store_Validation and the local row is left
                    // untouched.
                    if (ecomOrder.SiteEComOrderId != dto.Id || ecomOrder.OrderNumber != dto.OrderNumber)
                    {
                        var failedResult = new EComOrderDownloadResult()
                        {
                            Failed = true,
                            ErrorMessage =
                                $"Incoming order: {dto.Id}/{dto.OrderNumber} already exists as: {ecomOrder.SiteEComOrderId}/{ecomOrder.OrderNumber}"
                        };
                        await _client.PostOrderDownloadResults(new OrderDownloadResults()
                        {
                            SiteEComOrderId = dto.Id,
                            ErrorMessages = failedResult.ErrorMessage,
                            State = EComOrderState.Failed_Store_Validation
                        });
                        return failedResult;
                    }
                    
                    // if the order exists and is in a valid state as reported by the client again, we will allow resaving it
                    if (ecomOrder.State != EComOrderState.Failed_Store_Validation && ecomOrder.State != EComOrderState.Store_Accepted)
                    {
                        // let's notify the client that it's not correct
                        var failedResult = new EComOrderDownloadResult()
                        {
                            Failed = true,
                            ErrorMessage = $"Incoming order: {dto.Id}/{dto.OrderNumber} already exists with state {ecomOrder.State}"
                        };
                        await _client.PostOrderDownloadResults(new OrderDownloadResults()
                        {
                            SiteEComOrderId = dto.Id,
                            ErrorMessages = failedResult.ErrorMessage,
                            State = EComOrderState.Failed_Store_Validation
                        });
                        return failedResult;
                    }
                }
                else
                {
                    // A new order carries both keys, so later re-downloads match it on either one.
                    ecomOrder = new EComOrder(uow)
                    {
                        SiteEComOrderId = dto.Id,
                        OrderNumber = dto.OrderNumber,
                    };
                }
                // Clears earlier reasons and assumes acceptance before mapping, so a re-download
                // of a previously failed order can become accepted.
                ecomOrder.StoreValidationFailedReasons = "";
                ecomOrder.State = EComOrderState.Store_Accepted;
                var downloadResult =  await MapFromDtoToEComOrder(dto, ecomOrder);
                if (downloadResult.Item1 == false)
                {
                    // Appends the mapping reason followed by a newline, and the order is still
                    // saved in the failed state.
                    ecomOrder.StoreValidationFailedReasons += downloadResult.Item2 + Environment.NewLine;
                    ecomOrder.State = EComOrderState.Failed_Store_Validation;
                }

                // The state is posted before the local commit, so the site hears the outcome even
                // if the commit that follows throws.
                await _client.PostOrderDownloadResults(new OrderDownloadResults()
                {
                    SiteEComOrderId = dto.Id,
                    ErrorMessages = ecomOrder.StoreValidationFailedReasons,
                    State = ecomOrder.State
                });

                uow.CommitChanges();

                // Reads the id after CommitChanges, so a newly created order reports its saved
                // key.
                return new EComOrderDownloadResult()
                {
                    Failed = false,
                    ErrorMessage = "",
                    DownloadedOrderId = ecomOrder.id,
                    DownloadedOrderSiteOrderId = ecomOrder.SiteEComOrderId,
                    DownloadedOrderState = ecomOrder.State
                };
            }
        }
        
        
        /// <remarks>
        /// Could be moved to its own service if we need to move the ability to map a dto to an EComOrder to a different service.
        /// </remarks>
        public async Task<(bool,string)> MapFromDtoToEComOrder(SiteEComOrderDto dto, EComOrder order)
        {
            order.SubTotal = dto.SubTotal;
            // A non-null date is converted and shifted to local time. An Unspecified-kind value is
            // treated as UTC by ToLocalTime, and null passes through.
            order.OrderDate = dto.OrderDate != null ? Convert.ToDateTime(dto.OrderDate).ToLocalTime() : dto.OrderDate;
            order.Total = dto.Total;
            // A direct numeric cast, so a value with no matching enum member is stored as is.
            order.Type = (EComOrderType)dto.Type;
            order.Tax = dto.Tax;
            order.SecondaryTax = dto.SecondaryTax;
            // The customer is resolved in the order's own session so it can be saved in the same
            // commit.
            order.Customer = await CharmSysCloudExtSiteCustomerMapper.GetCharmCustomerFromDto(order.Session, dto.SiteOrderCustomer);
            foreach (var dtoDetail in dto.Details)
            {
                // Existing details are matched by site detail id, so a re-download updates them
                // rather than adding duplicates. Details absent from the DTO are left in place.
                var orderDetail = order.Details.FirstOrDefault(d => d.SiteOrderDetailMasterId == dtoDetail.Id);
                if (orderDetail == null)
                {
                    orderDetail = new EComOrderDetail(order.Session) {SiteOrderDetailMasterId = dtoDetail.Id};
                    order.Details.Add(orderDetail);
                }
                
                orderDetail.QtyOrdered = dtoDetail.QtyOrdered;
                orderDetail.UnitListPrice = dtoDetail.UnitListPrice;
                orderDetail.UnitSalePrice = dtoDetail.UnitSalePrice;
                orderDetail.UnitTax = dtoDetail.UnitTax;
                orderDetail.UnitSecondaryTax = dtoDetail.UnitSecondaryTax;
                orderDetail.Product = order.Session.Query<Model.Product>()
                    .Where(p => p.id == dtoDetail.StoreProductMasterId)
                    .FirstOrDefault();
                // Returns at the first missing product, so later details are not updated on this
                // pass.
                if (orderDetail.Product == null)
                    return (false, $"Unable to find product with id {dtoDetail.StoreProductMasterId}");
            }

            return (true, "");
        }
    }

    /// <summary>
    /// Outcome of one order download. The Downloaded* fields are filled only when Failed is false.
    /// </summary>
    public class EComOrderDownloadResult
    {
        public bool Failed { get; set; }
        public string ErrorMessage { get; set; }
        public int DownloadedOrderId { get; set; }
        public int DownloadedOrderSiteOrderId { get; set; }
        public EComOrderState DownloadedOrderState { get; set; }
    }

    /// <summary>
    /// Batch summary: the counters are filled per order, while Failed and ErrorMessage are set only
    /// when an exception stopped the batch.
    /// </summary>
    public class DownloadPendingEComOrdersResult
    {
        public bool Failed { get; set; }
        public string ErrorMessage { get; set; }
        public int NumberOfOrdersDownloaded { get; set; }
        public int NumberOfOrdersDownloadedWithErrors { get; set; } = 0;
        public int NumberOfOrdersDownloadedSuccessfully { get; set; } = 0;
        public int NumberOfOrdersSkipped { get; set; } = 0;

        /// <summary>
        /// Initialised so per-order errors can be added without a null check.
        /// </summary>
        public List<string> ErrorMessages { get; set; } = new List<string>();
    }
}
