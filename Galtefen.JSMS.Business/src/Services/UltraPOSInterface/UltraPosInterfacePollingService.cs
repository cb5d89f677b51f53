/*
 * Moves invoices between this system and the Ultra POS web service through the web-service
 * wrapper. SendInvoiceToUltra maps an invoice to a Sale plus SaleDetail rows, pushes it with
 * Charm2POS and marks it sent. The polling side pulls sales back with findSold and attaches their
 * payments to the matching invoices. It also pulls returns with findDevol and turns each one into
 * a new return invoice. Every processed ticket is confirmed back to the service, and the static
 * pollingLock serializes runs that go through DoAllPolingSync.
 */
using NLog;
using System;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.UltraPOSWebService;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Constants;
using Ninject;

namespace Galtefen.JSMS.Business.Services.UltraPOSInterface
{
    /// <summary>
    /// Holds an UltraPOSInterfaceService given at construction; the shown code does nothing else
    /// with it.
    /// </summary>
    public class UltraPOSInterfacePollingService
    {
        private UltraPOSInterfaceService _svc;

        public UltraPOSInterfacePollingService(UltraPOSInterfaceService svc)
        {
            _svc = svc;
        }

        private static Logger _logger = LogManager.GetCurrentClassLogger();
    }

    public class UltraPosPollingResult
    {

        public int SalesPulled { get; set; }
        public int ReturnsPulled { get; set; }
    }

    /// <summary>
    /// Settings supply the Ultra store id, the app session opens a unit of work for each polled
    /// ticket, and the wrapper makes every call to the remote service.
    /// </summary>
    public class UltraPOSInterfaceService
    {
        private ISettingsCoordinator _settings;
        private IAppSession _appSession;
        private IUltraWebServiceWrapper _webService;

        public UltraPOSInterfaceService(
            ISettingsCoordinator settings,
            IAppSession appSession,
            IUltraWebServiceWrapper webService)
        {
            _settings = settings;
            _appSession = appSession;
            _webService = webService;
        }

        /// <summary>
        /// Marks the invoice sent and moves it to InProgress only after Charm2POS returns an empty
        /// or whitespace result; any other outcome leaves SentToExternalSystem false and rethrows.
        /// </summary>
        public async Task SendInvoiceToUltra(Invoice invoice)
        {
            _logger.Info(String.Format("Sending Invoice to Ultra POS (Invoice Id = {0}) ", invoice.id));

            // A second send of the same invoice is refused before anything is logged to the
            // invoice or mapped.
            if (invoice.SentToExternalSystem)
            {
                _logger.Warn($"Invoice {invoice.id} already sent to ultra on {invoice.SentToExternalSystemDate}");
                throw new InvalidOperationException("Invoice already sent");
            }

            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Sending invoice to Ultra");

            try
            {

                _logger.Trace("Mapping Invoice To Sale");
                var sale = MapInvoiceToSale(invoice);
                _logger.Trace("Mapping Details");
                var details = MapInvoiceSaleDetails(invoice);

                string result = null;

                // Charm2POS is synchronous, so it runs on the thread pool and its return value is
                // captured through the closure.
                await Task.Run(() => result = _webService.Charm2POS(sale, details));

                if (!String.IsNullOrWhiteSpace(result))
                {
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letError, "Result = " + result);
                    // The exception is caught by the handler below, so the invoice gets two error
                    // entries: the raw result and the wrapped message.
                    throw new Exception(result);
                }

                invoice.SentToExternalSystem = true;
                invoice.SentToExternalSystemDate = DateTime.Now;
                invoice.AddLogMessage(Model.InvoiceLog.LogEntryType.letInfo, "Sent to ultra");

                invoice.state = Model.Invoice.InvoiceState.InProgress;

            }
            catch (Exception ex)
            {

                _logger.Error(ex, "Exception when sending: " + ex.Message);
                invoice.AddLogMessage(InvoiceLog.LogEntryType.letError, "Error when sending to Ultra : " + ex.Message);
                throw;
            }

        }

        /// <summary>
        /// Builds one SaleDetail for each invoice detail. CodePOS takes the product's
        /// ExternalItemNumber, or its styleNumber when that is null.
        /// </summary>
        public SaleDetail[] MapInvoiceSaleDetails(
            Invoice invoice)
        {

            // DiscProd is the percent off list price, rounded to 2 places; list 200 and price 150
            // give 25.00. A detail with listPrice 0 sends a discount of 0.
            var details = invoice.details.Select(det => new SaleDetail
            {

                Amount = det.total,
                CodePOS = det.product.ExternalItemNumber ?? det.product.styleNumber,
                DiscClient = 0m,
                DiscProd = det.listPrice == 0m ? 0m : Math.Round((det.listPrice - det.price) / det.listPrice * 100m, 2),
                IdProdType = "",
                Quan = det.qty, 
                UnitPrice = det.listPrice,
                Status = ""
            }).ToArray();

            foreach (var d in details)
            {
                // A full discount is sent as 99.99. For example, list 80 and price 0 give 100.00,
                // which becomes 99.99; every other value is left as computed.
                if (d.DiscProd == 100.00m)
                {
                    d.DiscProd = 99.99m;
                }
            }

            return details;
        }

        /// <summary>
        /// TicketNrCharm carries the invoice id, and DoPolling later matches returned sales on it.
        /// The store falls back to "XXX", the user to "0000" when soldBy or its UserCode is null,
        /// and OpDate is today at midnight.
        /// </summary>
        public Sale MapInvoiceToSale(
            Invoice invoice)
        {
            return new Sale {
                 TicketNrCharm = invoice.id,
                  IdStore = _settings.system.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSStoreId, "XXX"),
                   IdUser = invoice.soldBy?.UserCode ?? "0000",
                    Status = "A",
                    OpDate = DateTime.Now.Date
            };

        }

        /// <summary>
        /// Flattens every field of a returned sale row into one line for the trace log in
        /// DoPolling.
        /// </summary>
        private string Describe(Galtefen.JSMS.Business.UltraPOSWebService.SaleResponse response)
        {
            var sb = new StringBuilder();
            sb.Append(string.Format(
                "Entry:{0} CodePOS:{1} IdCashBox:{2} IdFormPago:{3}",
                response.Entry,
                response.CodePOS,
                response.IdCashBox,
                response.IdFormPago
                ));

            sb.Append(string.Format(
                " IdStore:{0} PayAmount:{1} ProdAmount:{2} Quan:{3}",
                response.IdStore, response.PayAmount, response.ProdAmount, response.Quan));

            sb.Append(string.Format(" SalePerson:{0} Status_S:{1} TicketNrCharm:{2} TicketNrPOS:{3}",
                response.SalePerson, response.Status_S, response.TicketNrCharm, response.TicketNrPOS));

            sb.Append(string.Format(" TotalAmount:{0}", response.TotalAmount));
            return sb.ToString();
        }

        private static Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static, so every instance shares it. Only runs through DoAllPolingSync are serialized;
        /// direct calls to DoPolling or DoPollingForReturns do not take it.
        /// </summary>
        private static readonly object pollingLock = new object();

        /// <summary>
        /// Sales are polled before returns, each in its own try. A failure in one part is logged,
        /// leaves that count at 0, and does not stop the other part.
        /// </summary>
        public UltraPosPollingResult DoAllPolingSync()
        {
            lock (pollingLock)
            {
                var r = new UltraPosPollingResult();

                try
                {
                    r.SalesPulled = DoPolling();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, "Unexpected exception polling sales " + ex.Message);
                }

                try
                {
                    r.ReturnsPulled = DoPollingForReturns();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, "Unexpected exception polling returns " + ex.Message);

                }

                return r;
            }

        }

        /// <summary>
        /// Creates one return invoice for each Ultra return ticket on the given date, which
        /// defaults to now, and returns the number of tickets seen.
        /// </summary>
        public int DoPollingForReturns( DateTime? dateToPoll = null)
        {
            var currentDateTime = dateToPoll ?? DateTime.Now;
            _logger.Info("Polling for returns");

            string storeId = _settings.system.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSStoreId, "XXX");

            int total = 0;

            Galtefen.JSMS.Business.UltraPOSWebService.findDevol[] response;

            _webService.findDevol(
                storeId,
                currentDateTime,
                out response);

            // A null response counts as nothing to do.
            if (response == null)
            {
                _logger.Trace("Response is null");
                return 0;
            }

            foreach (var group in response.GroupBy(f => f.TicketNrPOS))
            {
                // The count includes tickets that already have a return and are skipped.
                total++;
                _logger.Trace("Processing return " + group.Key);
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    // For example, ticket 4512 gives "URET4512". This reference number is the only
                    // check for duplicates, so a ticket polled again is not imported twice.
                    var ukey = $"URET{group.Key}";

                    //se busca si esa devolucion ya fue recibida
                    if (uow.Query<Invoice>()
                        .Any(i => i.invoiceReferenceNumber == ukey))
                    {
                        _logger.Warn($"Already have a return with number {group.Key}.  Not creating a new one.");
                    }
                    else
                    {
                        var invoice = new Invoice(uow);
                        invoice.invoiceReferenceNumber = ukey;
                        invoice.invoiceType = Invoice.InvoiceType.Return;

                        foreach (var prod in group.Select(p => new { p.CodePOS, p.Quan, p.UnitPrice }).Distinct())
                        {

                            //si no se encuentra la prenda, no se toma en consideracion

                            var product = uow.Query<Product>().FirstOrDefault(p => p.ExternalItemNumber == prod.CodePOS);

                            // no need to verify for missing SKUs, we only care about what we have

                            if (product != null)
                            {
                                //Ultra tiene 212 como unitprice
                                var price = decimal.Round(prod.UnitPrice / 1.16m, 2);


                                // The price is UnitPrice divided by 1.16 and rounded to 2 places,
                                // so 116.00 becomes 100.00. The same value goes into price and
                                // listPrice. Rows are made distinct by code, quantity and unit
                                // price, so identical repeated rows yield one line, and codes with
                                // no matching ExternalItemNumber are dropped.
                                var id = new InvoiceDetail(invoice.Session);
                                id.invoiceDetailType = InvoiceDetail.InvoiceDetailType.Return;
                                id.product = product;
                                // Takes the first location flagged as a return bin, or null when
                                // there is none.
                                id.location = uow.Query<ProductLocation>().FirstOrDefault(pl => pl.returnBin);
                                // The quantity is always negative, whatever sign Ultra sends: 2 or
                                // -2 both become -2.
                                id.qty = Math.Abs(prod.Quan) * -1;
                                id.price = price;
                                id.listPrice = price;

                                invoice.details.Add(id);

                            }

                        }

                        // Totals must reflect the details before the balance is read. The whole
                        // balance is then settled with one posted external-voucher credit, and
                        // totals are recalculated before posting.
                        invoice.CalculateTotals();

                        var payment = invoice.AddPayment(
                            InvoicePayment.InvoicePaymentMethodType.externalVoucher,
                            invoice.balance);

                        payment.type = Model.InvoicePayment.InvoicePaymentType.credit;
                        payment.posted = true;

                        invoice.CalculateTotals();
                        invoice.CheckAndPostInvoice();
                        uow.CommitChanges();
                    }
                    _logger.Trace("Confirming return");

                    // This confirms even tickets skipped as duplicates. It runs after the commit,
                    // so if it throws, the remaining groups are not processed, and the saved
                    // return is found as existing on the next poll.
                    _webService.ConfirmDevol(group.FirstOrDefault().IdCashBox, group.Key);

                    _logger.Trace("Done!");
                }
            }

            return total;
        }

        /// <summary>
        /// Applies the payments of sold tickets to existing invoices, posts and commits them, then
        /// confirms each ticket. Returns the number of ticket groups.
        /// </summary>
        public int DoPolling()
        {
            _logger.Info("Polling for invoices");

            string storeId = _settings.system.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSStoreId, "XXX");

            var req = new findSoldRequest(storeId);

            Galtefen.JSMS.Business.UltraPOSWebService.SaleResponse[] response = null;

            string result = _webService.findSold(
                storeId,
                out response);

            // A null array with a non-blank result string is how the wrapper reports a remote
            // error here; it is logged and 0 is returned.
            if (response == null)
            {
                _logger.Trace("Response is null");
                if (!string.IsNullOrWhiteSpace(result))
                {
                    _logger.Warn($"Receiving error {result} ");
                }

                return 0;
            }

            var recordsPulled = 0;
            var sales = response;

            if (sales == null || sales.Length == 0)
            {
                _logger.Trace("No invoices found (NULL)");
                return recordsPulled;
            }

            foreach (var sale in sales)
            {
                _logger.Trace("Received " + Describe(sale));
            }

            _logger.Trace("Grouping");

            // TicketNrCharm is the invoice id that MapInvoiceToSale sent.
            foreach (var group in sales.GroupBy(r => r.TicketNrCharm))
            {
                _logger.Trace($"Received Id {group.Key}");

                // The count includes groups that are then skipped for a missing, fulfilled or
                // voided invoice.
                recordsPulled++;

                using (var uow = _appSession.BeginUnitOfWork())
                {

                    var invoice = uow.Query<Invoice>().FirstOrDefault(i => i.id == group.Key);

                    // A ticket with no local invoice is not confirmed.
                    if (invoice == null)
                    {
                        _logger.Trace(" -- Can't find invoice! Skipping!");
                        continue;
                    } else
                    {
                        // A fulfilled or voided invoice is left unchanged, but its ticket is still
                        // confirmed, and a confirm failure only logs a warning.
                        if ( invoice.state == Invoice.InvoiceState.Fulfilled
                            || invoice.state == Invoice.InvoiceState.Voided)
                        {
                            _logger.Trace($" -- Foind invoice, but it's already fulfilled or voided so i'm gonna confirm and skip it!");


                            try
                            {
                                _webService.ConfirmSale(storeId, group.Key);
                            }
                            catch (Exception ex)
                            {
                                _logger.Warn(ex, "Error when confirming skipped sale");
                            }
                            
                            _logger.Trace($" -- Done!");

                            continue;


                        }
                    }

                    invoice.invoiceReferenceNumber = group.FirstOrDefault().TicketNrPOS.ToString();

                    _logger.Trace($"Adding Payments");
                    // Rows sharing Entry, PayAmount, IdFormPago and Status_S add a single posted
                    // payment, with the Ultra fields kept in its comments.
                    foreach (var payment in group.Select(r => new { r.Entry, r.PayAmount, r.IdFormPago, r.Status_S}).Distinct())
                    {
                        var p = invoice.AddPayment(
                            InvoicePayment.InvoicePaymentMethodType.externalVoucher,
                            payment.PayAmount);

                        p.posted = true;
                        p.postedDate = DateTime.Now;
                        p.comments = $"Ultra IdFormPago: {payment.IdFormPago}/TotalAmount: {payment.PayAmount}/Entry: {payment.Entry}/Status: {payment.Status_S}";

                            
                        _logger.Trace("  -- IdFormPago: " + payment.IdFormPago);
                        _logger.Trace($"  -- Total Amount {payment.PayAmount} ");
                        _logger.Trace($"  -- Payment Number {payment.Entry}");
                        _logger.Trace($"  -- Status {payment.Status_S} ");
                        _logger.Trace($"  -- Entry {payment.Entry}");


                    }

                    invoice.CalculateTotals();

                    // Any balance left after the Ultra payments is booked as one more posted
                    // voucher. For example, a balance of -15 becomes a credit of -15, and 20
                    // becomes a payment of 20.
                    if (invoice.balance != 0)
                    {
                        var isCredit = invoice.balance < 0m;

                        var p = invoice.AddPayment(
                            InvoicePayment.InvoicePaymentMethodType.externalVoucher,
                            invoice.balance);

                        p.type = isCredit ? InvoicePayment.InvoicePaymentType.credit
                            : InvoicePayment.InvoicePaymentType.payment;
                        p.posted = true;
                        p.postedDate = DateTime.Now;

                    }

                    // The invoice is committed before the confirm call, so a failed confirm only
                    // logs a warning and the posted invoice stays saved.
                    invoice.CheckAndPostInvoice();
                    uow.CommitChanges();

                    _logger.Trace("Confirming Sale");
                    try
                    {
                        _webService.ConfirmSale(storeId, group.Key);

                    }
                    catch (Exception ex)
                    {
                        _logger.Warn(ex, "Error when confirming sale");
                    }
                    _logger.Trace("Confirmed");
                }
            }

            // This logs raw rows, while the return value counts ticket groups.
            _logger.Trace(String.Format("Found {0} records(s)",  sales.Length));
            return recordsPulled;
        }
    }
}
