/*
 * Builds the rows for several sales reports: pending back orders, user KPI entries, payments
 * grouped by method, tax totals per tax table, and a per-invoice detail listing. Each method opens
 * its own UnitOfWork or Session on the shared dataLayer and holds no state between calls. The KPI
 * method is the exception: it uses a caller-supplied session, or one from _appSession. Date ranges
 * are inclusive at both ends. Most methods strip the time with .Date, but the back-order query
 * compares full DateTime values. Results come back as lists, except the tax report, which returns
 * a query that runs only when it is enumerated.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public partial class SalesReportDataProvider : ReportDataProvider, ISalesReportDataProvider
    {
        /// <summary>
        /// Returns a List&lt;BackOrderPending&gt;, typed as object. It holds only the order lines
        /// in the range that still have a positive quantity pending invoice, and it is empty when
        /// none qualify.
        /// </summary>
        public object getBackOrdersPending(DateTime startDate, DateTime endDate)
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                var result = new List<BackOrderPending>();

                // The projection runs in the database. Here OrderDate is compared with the full
                // startDate and endDate, including their time parts. Any order type other than
                // Order is labelled "Return".
                var dsl = (from orderdetail in new XPQuery<OrderDetail>(uow) where orderdetail.Order.OrderDate >= startDate && orderdetail.Order.OrderDate <= endDate
                           select new BackOrderPending
                           {
                               id = orderdetail.id,
                               customerFullName = orderdetail.Order.Customer.fullName,
                               orderNumber = orderdetail.Order.OrderNumber,
                               qtyInvoiced = orderdetail.QtyInvoiced,
                               qtyOrdered = orderdetail.QtyOrdered,
                               qtyShipped = orderdetail.QtyShipped,
                               styleNumber = orderdetail.Product.styleNumber,
                               boType = (orderdetail.Order.Type==Order.OrderType.Order)?"Order":"Return"

                           }).ToList();

                foreach (var bop in dsl)
                {
                    // QtyPendingInvoice is a method on the entity, not a column, so each projected
                    // row reloads its OrderDetail by id. This costs one extra query per row. The
                    // method is then called twice.
                    var currEntry = new XPQuery<OrderDetail>(uow).FirstOrDefault(ord => ord.id == bop.id);                  
                    if (currEntry.QtyPendingInvoice() > 0)
                    {
                        bop.qtyPending = currEntry.QtyPendingInvoice();
                        result.Add(bop);
                    }

                }

                return result;

            }
        }



        /// <summary>
        /// A session passed in by the caller is used as-is. When it is null, a new session is
        /// opened from _appSession. The time is stripped from both bounds, so the range runs from
        /// the start day to the end day at midnight.
        /// </summary>
        public async Task<IEnumerable<InvoiceUserKpiEntry>> GetUserKpiEntries(DateTime startDate, DateTime endDate, Session session = null)
        {
            if (session==null)
            {
                session = _appSession.BeginNewSession();
            }
            return await session.Query<InvoiceUserKpiEntry>().Where(k => k.ReportDate >= startDate.Date && k.ReportDate <= endDate.Date).ToListAsync();
        }

        /// <summary>
        /// Runs the daily financial summary stored procedure and labels each returned row. Each row
        /// gets a description in Spanish or English, and an idTemp that places it in a fixed slot
        /// so the report can order payment methods, custom payment types and summary rows
        /// consistently.
        /// </summary>
        public IEnumerable<PaymentsByType> getPaymentsByType(DateTime startDate, DateTime endDate)
        {
            // Any language setting other than "es", or a missing setting, produces the English
            // descriptions.
            var language = "en";
            var result = new List<PaymentsByType>();
            var otherpaymenttype = new List<OtherPaymentType>();


           
            using (var uow = new UnitOfWork(dataLayer))
            {
                var systemLanguage = (new XPQuery<SystemSetting>(uow)).FirstOrDefault(ss => ss.setting == "system.language");
                if (systemLanguage != null)
                {
                    language = (new XPQuery<SystemSetting>(uow)).FirstOrDefault(ss => ss.setting == "system.language").value;
                }

                // Rows are pre-sorted by otherPaymentType. The procedure receives date-only
                // bounds.
                result = uow.GetObjectsFromSproc<PaymentsByType>("spGetDailyFinancialSummary", startDate.Date, endDate.Date)
                    .OrderBy(p => p.otherPaymentType)
                    .ToList();

                // This list of all OtherPaymentType records sets the slot numbers for custom
                // payment types. Its Count shifts every slot after them.
                otherpaymenttype = (from otr in new XPQuery<OtherPaymentType>(uow) select otr).ToList();
                // The built-in methods Cash, Check, Debit, CreditCard and GiftCertificate take
                // idTemp 1 to 5. Every later slot is counted from this base.
                int nmethods = 5;

                foreach (var sale in result)
                {
                    switch (sale.method)
                    {
                        case InvoicePayment.PaymentMethod.Cash:
                            sale.idTemp = 1;
                            if (language == "es")
                            {
                                sale.description = "Efectivo";
                            }
                            else
                            {
                                sale.description = "Cash";
                            }
                            break;
                        case InvoicePayment.PaymentMethod.Check:
                            sale.idTemp = 2;
                            if (language == "es")
                            {
                                sale.description = "Cheque";
                            }
                            else
                            {
                                sale.description = "Check";
                            }
                            break;
                        case InvoicePayment.PaymentMethod.Debit:
                            sale.idTemp = 3;
                            if (language == "es")
                            {
                                sale.description = "Débito";
                            }
                            else{
                                sale.description = "Debit Card";
                            }                            
                            break;
                        case InvoicePayment.PaymentMethod.CreditCard:
                            sale.idTemp = 4;
                            if (language == "es")
                            {
                                sale.description = "Tarjeta de Crédito";
                            }
                            else
                            {
                                sale.description = "Credit Card";
                            }
                            break;
                        case InvoicePayment.PaymentMethod.GiftCertificate:
                            sale.idTemp = 5;
                            sale.description = "Gift Certificate";
                            break;
                        case InvoicePayment.PaymentMethod.OtherPaymentType:
                            // A custom payment type's slot is 5 plus its one-based position in the
                            // otherpaymenttype list. For example, the second type in the list gets
                            // 7. If the looked-up record is not found in the list, IndexOf gives
                            // -1 and the slot becomes 5.
                            sale.idTemp = nmethods + (otherpaymenttype.IndexOf((new XPQuery<OtherPaymentType>(uow)).FirstOrDefault(o => o.id == sale.otherPaymentType)) + 1);
                            var othtype = (new XPQuery<OtherPaymentType>(uow)).FirstOrDefault(o => o.id == sale.otherPaymentType);
                            // When no OtherPaymentType matches the row's id, the description is
                            // left null.
                            sale.description = (othtype != null) ? othtype.description : null;
                            break;
                        case InvoicePayment.PaymentMethod.StoreCredit:
                            // Store credit gets the base plus the number of custom types. For
                            // example, with 3 custom types it gets 8.
                            sale.idTemp = nmethods + otherpaymenttype.Count;
                            if (language == "es")
                            {
                                sale.description = "Crédito de Tienda";
                            }
                            else
                            {
                                sale.description = "Store Credit";
                            }
                            break;
                        // Rows whose method is -1 are summary rows rather than payments. For
                        // these, otherPaymentType holds a PaymentsByType.Type value instead of a
                        // payment type id.
                        case -1:
                            switch (sale.otherPaymentType)
                            {
                                case PaymentsByType.Type.GiftCardActivation:
                                    // With N custom types the summary slots are: Total at 7+N, Tax
                                    // at 8+N, NetSales at 9+N and GiftCardActivation at 10+N. For
                                    // example, with N=3 they are 10, 11, 12 and 13.
                                    sale.idTemp = nmethods + otherpaymenttype.Count + 5;
                                    if (language == "es")
                                    {
                                        sale.description = "Total Anticipos Bonos";
                                    }
                                    else
                                    {
                                        sale.description = "Total Gift Card Activations";
                                    }
                                    break;
                                case PaymentsByType.Type.Total:
                                    sale.idTemp = nmethods + otherpaymenttype.Count + 2;
                                    if (language == "es")
                                    {
                                        sale.description = "Total de Pagos";
                                    }
                                    else
                                    {
                                        sale.description = "Total Payments";
                                    }
                                    break;
                                case PaymentsByType.Type.Tax:
                                    sale.idTemp = nmethods + otherpaymenttype.Count + 3;
                                    if (language == "es")
                                    {
                                        sale.description = "IVA";
                                    }
                                    else
                                    {
                                        sale.description = "Total Tax";
                                    }
                                    break;
                                case PaymentsByType.Type.NetSales:
                                    sale.idTemp = nmethods + otherpaymenttype.Count + 4;
                                    if (language == "es")
                                    {
                                        sale.description = "Total de Ventas sin IVA";
                                    }
                                    else
                                    {
                                        sale.description = "Total Sales";
                                    }
                                    break;
                                // A summary row of any other Type keeps its default idTemp and
                                // description.
                                default:
                                    break;
                            }
                            break;
                        default:
                            // A payment method not handled above takes the slot just after store
                            // credit, 6+N, and is labelled Unknown.
                            sale.idTemp = nmethods + otherpaymenttype.Count + 1;
                            if (language == "es")
                            {
                                sale.description = "Desconocido";
                            }
                            else
                            {
                                sale.description = "Unknown";
                            }
                            break;
                    }
                }
            }
            return result;

        }
        /// <summary>
        /// Builds a deferred query and does not run it. The Session created here backs the query,
        /// which executes only when the caller enumerates the result.
        /// </summary>
        public IEnumerable<TaxTableSummaryReportModel> GetTaxRateReport(DateTime startDate, DateTime endDate)
        {
            // Only details of Fulfilled invoices whose fulfilled date falls in the range are
            // counted. Store-payment lines are excluded so that payments are not reported as
            // sales.
            var invoiceDetailQuery = new XPQuery<InvoiceDetail>(new Session(dataLayer))
                .Where(invoiceDetail => invoiceDetail.Invoice.state == Invoice.InvoiceState.Fulfilled &&
                                        invoiceDetail.Invoice.fulfilledDate.Date >= startDate.Date &&
                                        invoiceDetail.Invoice.fulfilledDate.Date <= endDate.Date &&
                                        invoiceDetail.widgetType != InvoiceDetail.WidgetType.StorePayment);

            // Grouping is by tax table id, display name and rate together, which gives one output
            // row per tax table. Invoices with no tax table are shown as "No Rate Set (No Tax)".
            var groupedQuery = from invoiceDetail in invoiceDetailQuery
                               group invoiceDetail by
                                    new
                                    {
                                        taxTableId = invoiceDetail.Invoice.taxTable.id,
                                        taxTable = invoiceDetail.Invoice.taxTable == null ? "No Rate Set (No Tax)" : invoiceDetail.Invoice.taxTable.Description,
                                        rate = invoiceDetail.Invoice.taxTable.rate
                                    };

            // Each detail's total goes into exactly one of the two subtotals, chosen by its
            // taxable flag. For example, lines of 100 (taxable) and 40 (non-taxable) give
            // TaxableSubTotal 100 and NonTaxableSubTotal 40. TaxCollected sums taxAmount over all
            // lines in the group.
            return groupedQuery
                .Select(grouped => new TaxTableSummaryReportModel
                {
                    TaxTableId = grouped.Key.taxTableId,
                    TaxTableName = grouped.Key.taxTable,
                    TaxRate = grouped.Key.rate,
                    TaxableSubTotal = grouped.Sum(i => i.taxable ? i.total : 0),
                    NonTaxableSubTotal = grouped.Sum(i => i.taxable ? 0 : i.total),
                    TaxCollected = grouped.Sum(i => i.taxAmount)
                });
        }
        /// <summary>
        /// Produces one row per invoice fulfilled in the range, with no filter on invoice state. It
        /// adds customer, creator, payment and referenced-invoice information.
        /// </summary>
        public IEnumerable<RUAInvoiceDetailReportModel> GetRUAInvoiceDetailReport(DateTime startDate, DateTime endDate)
        {
            var session = new Session(dataLayer);
            var result = new List<RUAInvoiceDetailReportModel>();

            var invoices = session.Query<Invoice>()
                .Where(i => i.fulfilledDate.Date >= startDate.Date && i.fulfilledDate.Date <= endDate.Date).ToList();
            // Prefetching loads the payments and details collections for all listed invoices in
            // bulk. Without it, the loop would query them separately for each invoice.
            session.PreFetch<Invoice>(invoices, "payments");
            session.PreFetch<Invoice>(invoices, "details");

            foreach (var invoice in invoices)
            {
                // CustomerRiskLevel falls back to 0 when the invoice has no customer. The
                // customer-related fields below are then left unset.
                var resultReport = new RUAInvoiceDetailReportModel()
                {
                    InvoiceNumber = invoice.invoiceNumber,
                    FulfilledDate = invoice.fulfilledDate,
                    Type = invoice.invoiceTypeAsString,
                    State = invoice.stateAsString,
                    SubTotal = invoice.subTotal,
                    Total = invoice.total,
                    ControlNumber = invoice.ControlNumber,
                    CustomerRiskLevel = invoice.customer != null ? invoice.customer.CustomerRiskLevelAsInt : 0
                };

                if (invoice.createdBy != null)
                {
                    resultReport.CreatedBy = invoice.createdBy.Name;
                }

                if (invoice.customer != null)
                {
                    resultReport.CustomerName = invoice.customer.fullName;
                    resultReport.CustomerIdentification = invoice.customer.ClientId;
                    if (invoice.customer.primaryAddress != null)
                    {
                        resultReport.CustomerAddress = invoice.customer.primaryAddress.address1;
                    }
                }

                // PaymentType reports the method of the payment with the smallest amount. It stays
                // unset when the invoice has no payments.
                var smallestPayment = invoice.payments.OrderBy(p => p.amount).FirstOrDefault();
                if (smallestPayment != null)
                {
                    resultReport.PaymentType = smallestPayment.methodDescription;
                }

                // Collects the distinct invoice numbers referenced by this invoice's return lines.
                // Return lines without a referenced detail are skipped.
                var affectedInvoices = invoice.details.Where(det => det.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return && det.refInvoiceDetail != null)
                    .Select(det => det.refInvoiceDetail.Invoice.invoiceNumber).Distinct().ToArray();

                if (affectedInvoices.Any())
                {
                    // Numbers are joined with commas and no spaces, for example "1001,1002". The
                    // field stays unset when the invoice has no such returns.
                    resultReport.AffectedInvoices = string.Join(",", affectedInvoices);
                }

                result.Add(resultReport);
            }


            return result;
        }
    }
}
