/*
 * Keeps local invoices in step with a remote store by comparing per-day invoice status lists and
 * pushing uploads and deletions through the cloud client. ValidateEverything walks forward one day
 * at a time from a persisted checkpoint and calls DoValidation for each day. DoValidation diffs
 * the local status view against the remote statuses by Gid, then calls CloudUpdateInvoice or
 * CloudDeleteInvoice for each difference. DoPending drains a local pending view through the same
 * two methods, and each records the outcome in a RepCloudStatus row. The app-shutdown token is
 * checked between steps, and the async client calls are blocked on with Result or Wait.
 */
using DevExpress.Xpo;
using Newtonsoft.Json;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto.StoreApi.StoreData;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Replication;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud;

public class InvoiceSyncService
{
    /// <summary>
    /// Stamped on every uploaded invoice; a remote status carrying a different version counts as
    /// stale in DoValidation, so raising this number makes every invoice on each validated day be
    /// re-sent.
    /// </summary>
    private const int CurrentSchemaVersion = 6;

    public InvoiceSyncService(IAppSession appSession, ISettingsCoordinator settingsCoordinator, CharmSysCloudClient client, IAppState appState)
    {
        _appSession = appSession;
        _settingsCoordinator = settingsCoordinator;
        // The API key is read once from system settings when the service is constructed.
        _apiKey = _settingsCoordinator.system[SettingKeys.skCharmAPIKey];
        _throttle = new(8);
        _client = client;
        _appState = appState;
    }

    public void ValidateInvoices()
    {
        using UnitOfWork uow = _appSession.BeginUnitOfWork();
        
        // The cast to nullable makes Min return null when no invoice is fulfilled, instead of
        // throwing on an empty sequence.
        var earliestFulfilledDate = uow.Query<Invoice>().Where(i => i.state == Invoice.InvoiceState.Fulfilled).Min(i => (DateTime?)i.fulfilledDate);
    }

    public void ValidateEverything(bool force)
    {
        using UnitOfWork uow = _appSession.BeginUnitOfWork();

        // The schema version and force flag are passed through to get the persisted checkpoint,
        // and NeedToValidateInvoices on that object decides when the loop stops.
        var syncCheckStatus = SyncCheckStatus.GetOrCreateSyncCheckStatus(uow, CurrentSchemaVersion, force);
        while (syncCheckStatus.NeedToValidateInvoices())
        {
            var min = uow.Query<Invoice>().Where(i => i.state == Invoice.InvoiceState.Fulfilled).Min(i => (DateTime?)i.fulfilledDate);
            // The day after the last validated one, at midnight; if the checkpoint is day 10, this
            // is day 11.
            var nextDate = syncCheckStatus.LastInvoiceReportDateValidated.Date.AddDays(1).Date;
            // Jumps past days before the earliest fulfilled invoice: with the checkpoint at day 10
            // and the earliest fulfilled invoice on day 40, validation starts at day 40.
            if (min.HasValue && nextDate < min.Value)
            {
                nextDate = min.Value.Date;
            }

            _logger.Info($"Validating Invoices For Date : {nextDate}");

            DoValidation(nextDate);
            // DoValidation returns quietly on shutdown, so this check keeps the checkpoint from
            // advancing over a day that was not finished.
            if (_appState.AppShuttingDownToken.IsCancellationRequested)
            {
                return;
            }
            // The checkpoint is committed after each day, so a restart resumes from the next
            // unvalidated day.
            syncCheckStatus.LastInvoiceReportDateValidated = nextDate;
            uow.CommitChanges();
        }
    }

    /// <summary>
    /// Revalidates the last seven days plus today, oldest first, in eight calls; the time part of
    /// DateTime.Now does not matter because the day overload compares only dates.
    /// </summary>
    public void DoValidation()
    {
        DoValidation(DateTime.Now.AddDays(-7));
        DoValidation(DateTime.Now.AddDays(-6));
        DoValidation(DateTime.Now.AddDays(-5));
        DoValidation(DateTime.Now.AddDays(-4));
        DoValidation(DateTime.Now.AddDays(-3));
        DoValidation(DateTime.Now.AddDays(-2));
        DoValidation(DateTime.Now.AddDays(-1));
        DoValidation(DateTime.Now);
    }

    /// <summary>
    /// Both ends are inclusive and compared by date only; if toDate falls before fromDate, nothing
    /// runs.
    /// </summary>
    public void DoValidation(DateTime fromDate, DateTime toDate)
    {
        var d = fromDate.Date;
        while (d.Date <= toDate.Date)
        {
            DoValidation(d.Date);
            d = d.Date.AddDays(1);
        }
    }

    public void DoValidation(DateTime fulfilledDate)
    {
        if(_appState.AppShuttingDownToken.IsCancellationRequested)
        {
            return;
        }

        // Locking on the type object serializes validation across every instance in the process,
        // so two day diffs never run at once.
        lock (typeof(InvoiceSyncService))
        {
            using UnitOfWork uow = _appSession.BeginUnitOfWork();
            _logger.Info("Verifying Invoices for {0}", fulfilledDate.Date);

            var localStatuses = uow.Query<Galtefen.JSMS.Business.Model.Replication.RepCloudView_Invoice_Status>().Where(rs => rs.FulfilledDate.Date == fulfilledDate.Date).ToList();
            // Blocks on the async client call; a failure here surfaces as an exception to the
            // caller.
            var remoteStatuses = _client.StoreData.GetStatusForDay(fulfilledDate.Date).Result;
            _logger.Info("{0} Local / {1} Remote ", localStatuses.Count(), remoteStatuses.Statuses.Count());

            // Inserts are local Gids absent remotely and deletes are remote Gids absent locally:
            // with local {A,B} and remote {B,C}, A is inserted, C is deleted, and only B is
            // compared below.
            var insertGids = localStatuses.Where(l => !remoteStatuses.Statuses.Select(r => r.Gid).Contains(l.Gid)).Select(i => i.Gid).ToList();
            _logger.Trace("{0} to Insert", insertGids.Count());
            var deleteGids = remoteStatuses.Statuses.Where(r => !localStatuses.Select(l => l.Gid).Contains(r.Gid)).Select(i => i.Gid).ToList();
            _logger.Trace("{0} to Delete", deleteGids.Count());

            var updateGids = new List<Guid>();

            foreach (var localInvoice in localStatuses)
            {
                if(_appState.AppShuttingDownToken.IsCancellationRequested)
                {
                    return;
                }

                var cloudInvoice = remoteStatuses.Statuses.FirstOrDefault(r => r.Gid == localInvoice.Gid);
                if (cloudInvoice is null)
                {
                    continue;
                }
                // A shared invoice is left alone only when modified time, total and schema version
                // all match; any single mismatch queues it for re-upload.
                if (cloudInvoice.ModifiedDateTime == localInvoice.ModifiedTime
                    && cloudInvoice.Total == localInvoice.Total
                    && cloudInvoice.SchemaVersion == CurrentSchemaVersion
                    )
                {
                    continue;
                }
                updateGids.Add(cloudInvoice.Gid);

            }
            _logger.Trace("{0} to Update", updateGids.Count());

            // Inserts and updates both go through CloudUpdateInvoice, which sends the whole
            // invoice by Gid; deletes run last.
            foreach (var gid in insertGids)
            {
                if(_appState.AppShuttingDownToken.IsCancellationRequested)
                {
                    return;
                }
                CloudUpdateInvoice(gid);
            }
            foreach (var gid in updateGids)
            {
                if (_appState.AppShuttingDownToken.IsCancellationRequested)
                {
                    return;
                }
                CloudUpdateInvoice(gid);
            }
            foreach (var gid in deleteGids)
            {
                if (_appState.AppShuttingDownToken.IsCancellationRequested)
                {
                    return;
                }
                CloudDeleteInvoice(gid);
            }
            // The day is marked as checked only after all three loops finish; an early return on
            // shutdown skips this.
            _client.StoreData.UpdateLastInvoiceCheck(fulfilledDate).Wait();
        }
    }

    /// <summary>
    /// Each row of the pending view is handled once: a status of "d" in either case deletes the
    /// invoice remotely, and any other status uploads it.
    /// </summary>
    public void DoPending()
    {
        using UnitOfWork uow = _appSession.BeginUnitOfWork();

        var toUpdate = uow.Query<RepCloudView_Invoice>().ToList();

        _logger.Info("{0} Invoices To Update On Cloud", toUpdate.Count);

        var tasks = new List<Task>();

        int intMaxWorkers = 1;
        // With one slot, each Task.Run is started only after the previous item releases the
        // semaphore, so items are processed one at a time on pool threads.
        var throttler = new SemaphoreSlim(intMaxWorkers);
        foreach (var item in toUpdate)
        {
            throttler.Wait();
            tasks.Add(Task.Run(async () =>
            {
                try
                {
                    if (item.Status.ToLower() == "d")
                    {
                        CloudDeleteInvoice(item.Gid);
                    }
                    else
                    {
                        CloudUpdateInvoice(item.Gid);
                    }
                }
                catch(Exception ex)
                {
                    // Catching here keeps one failing item from faulting WaitAll, and the finally
                    // block always frees the slot for the next item.
                    _logger.Warn("Unexpected Exception", ex);
                }
                finally
                {
                    throttler.Release();
                }

            }));
        }
        Task.WaitAll(tasks.ToArray());

    }

    /// <summary>
    /// Sends a delete request and, only if it succeeds, removes the local RepCloudStatus row for
    /// that Gid.
    /// </summary>
    public void CloudDeleteInvoice(Guid gid)
    {
        try
        {
            using UnitOfWork uow = _appSession.BeginUnitOfWork();

            var invoiceStatus = new StoreInvoiceUpdateRequest() { Gid = gid, Delete = true };

            var result = _client.StoreData.UpdateInvoice(invoiceStatus).Result;

            // On a remote error nothing is committed, so the local status row stays as it was.
            if (result.Errored)
            {
                _logger.Warn($"Error deleting invoice {gid}");
                return;
            }

            var repStatus = uow.Query<RepCloudStatus>().FirstOrDefault(r => r.ItemGid == gid);
            // A missing status row is not an error; the commit then just logs the deletion.
            repStatus?.Delete();

            uow.CommitChanges();
            _logger.Info($"Deleted Invoice {gid}");

        }
        catch (Exception ex)
        {
            // Every exception is swallowed after logging its message, so callers never see a
            // failed delete.
            _logger.Warn($"Unexpected error {ex.Message}");
        }
    }

    /// <summary>
    /// Builds a full update request from the local invoice, its product lines and its payments,
    /// sends it, and on success records the time of replication.
    /// </summary>
    public void CloudUpdateInvoice(Guid gid)
    {
        try
        {
            using UnitOfWork uow= new(_appSession.dataLayer);


            var invoice = new StoreInvoiceUpdateRequest();

            var _Invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == gid);
            // If the invoice no longer exists locally, nothing is sent and no status row changes.
            if (_Invoice is null)
            {
                return;
            }

            invoice.Gid = _Invoice.gid;
            invoice.SchemaVersion = CurrentSchemaVersion;
            invoice.FulfilledDate = _Invoice.fulfilledDate;
            invoice.InvoiceNumber = _Invoice.invoiceNumber;
            invoice.ModifiedDateTime = _Invoice.modifiedTime;
            invoice.SourceDevice = (int)_Invoice.source;
            invoice.SubTotal = _Invoice.subTotal;
            invoice.Tax = _Invoice.tax;
            invoice.Total = _Invoice.total;
            invoice.TotalItems = _Invoice.totalQuantity();
            invoice.SoldByGid = _Invoice.soldBy?.Gid;
            invoice.InvoiceLookupCode = _Invoice.InvoiceLookupCode;
            invoice.SecondaryTaxTotal = _Invoice.SecondaryTaxTotal;
            invoice.TaxableSubTotal = _Invoice.taxableSubTotal;
            invoice.ReferenceNumber = _Invoice.invoiceReferenceNumber;
            invoice.ClassGid = _Invoice.Class?.Gid;
            invoice.CustomerGid = _Invoice.customer?.Gid;

            invoice.TempNumber = _Invoice.tempNumber;
            invoice.Type = (int)_Invoice.invoiceType;

            // Only details of the Product widget type are sent; other detail kinds are left out of
            // the request.
            foreach (var detail in _Invoice.details.Where(dt => dt.widgetType == InvoiceDetail.WidgetType.Product))
            {
                Guid? soldByGid = null;
                // A seller is set only when there is exactly one commission entry, so lines with
                // zero or split commissions go up with no SoldByGid.
                if( detail.commission.Count() == 1 )
                {
                    soldByGid = detail.commission.FirstOrDefault()?.commissionUser?.Gid;
                }
                // A line with no product is sent with Guid.Empty as its ProductGid.
                invoice.Details.Add(new StoreInvoiceUpdateRequestDetails()
                {
                    Descrip = detail.description,
                    StyleNumber = detail.product?.styleNumber,
                    Ean = detail.product?.ean,
                    ListPrice = detail.listPrice,
                    Price = detail.price,
                    Qty = detail.qty,
                    WholesalePrice = detail.cost,
                    ProductGid = detail.product?.Gid??Guid.Empty,
                    SoldByGid = soldByGid,
                    Cost = detail.cost,
                    Type = (int)detail.invoiceDetailType,
                    Taxable = detail.taxable,
                    TaxAmount = detail.taxAmount,
                    SecondaryTaxAmount = detail.SecondaryTaxAmount,
                    ProductLocationGid = detail.location?.Gid,
                    ProductReserveLocationGid = detail.reserveLocation?.Gid,
                    RefInvoiceDetailGid = detail.refInvoiceDetail?.gid,
                    DiscountAmount = detail.discountAmount,
                    DiscountPercent = detail.discountPercent,
                    DiscountType = (int)detail.discountType,
                    WidgetType = (int)detail.widgetType,
                    GiftApprovalMessage = detail.GiftCertificateCreditApprovalMessage
                }
                );
            }

            // Makes sure the payment list exists before adding to it.
            if (invoice.Payments == null)
            {
                invoice.Payments = new List<StoreInvoiceUpdateRequestPayment>();
            }

            foreach (var payment in _Invoice.payments)
            {
                invoice.Payments.Add(new StoreInvoiceUpdateRequestPayment()
                {
                    Amount = payment.amount,
                    ccpApprovalCode = payment.ccpApprovalCode,
                    ccpProcessorClientTransactionId = payment.ccpProcessorClientTransactionId,
                    ccpProcessorTransactionId = payment.ccpProcessorTransactionId,
                    ccpSwiped = payment.ccpSwiped,
                    cpAmountTendered = payment.cpAmountTendered,
                    cpChangeDue = payment.cpChangeDue,
                    ForeignCurrency = payment.ForeignCurrency,
                    ForeignCurrencyCode = payment.ForeignCurrencyCode,
                    ForeignCurrencyExchangeRate = payment.ForeignCurrencyExchangeRate,
                    Type = (int)payment.type,
                    Posted = payment.posted,
                    Method = (int?)payment.method,
                    OtherPaymentTypeGid = payment.otherType?.Gid,
                    PostedDate = payment.postedDate,
                    Processed = payment.processed,
                    SigCaptured = payment.sigCaptured
                });
            }

            var result = _client.StoreData.UpdateInvoice(invoice).Result;

            if (result.Errored)
            {
                _logger.Warn($"Error updating invoice {gid}");
                return;
            }

            // Upserts the status row: an existing row for this Gid is reused, and otherwise a new
            // one is created in this unit of work.
            var repStatus = uow.Query<RepCloudStatus>().FirstOrDefault(r => r.ItemGid == gid);
            if (repStatus is null)
            {
                repStatus = new RepCloudStatus(uow) { ItemGid = gid };
            }
            repStatus.ItemType = RepCloudStatus.ReplicationItemType.Invoice;
            // Local time of the successful upload.
            repStatus.TimeReplicated = DateTime.Now;

            uow.CommitChanges();
            _logger.Info($"Replicated Invoice {gid}");

        }
        catch (Exception ex)
        {
            // As with deletes, failures are logged by message only and not rethrown.
            _logger.Warn($"Unexpected error {ex.Message}");
        }
    }

    /// <summary>
    /// A single static logger is shared by all instances.
    /// </summary>
    private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

    private ISettingsCoordinator _settingsCoordinator;
    private IAppSession _appSession;

    private CharmSysCloudClient _client;

    SemaphoreSlim _throttle;
    string _apiKey;

    private IAppState _appState;

}
