/*
 * Builds a compliance snapshot of one invoice: its subtotal and total, the sum of its posted cash
 * payments, the customer's fulfilled invoices with their own cash totals, and per-line unit prices
 * with and without tax. Every query runs in one unit of work from the app session, which is
 * disposed when the method returns. History and item lists start empty, so callers get empty
 * sequences rather than null when the invoice has no customer or no detail rows.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Compliance.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.Charm.Configuration;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using static Galtefen.JSMS.Business.Model.InvoicePayment;

namespace Galtefen.JSMS.Business.Services.Compliance
{
    public class ComplianceRepository : IComplianceRepository
    {
        /// <summary>
        /// Supplies the unit of work that scopes every query in GetInvoiceCheckState.
        /// </summary>
        private IAppSession _appSession;

        public ComplianceRepository(IAppSession appSession)
        {
            _appSession = appSession;
        }
        public async Task<ComplianceCheckInvoiceState> GetInvoiceCheckState(int invoiceId)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var complianceInvoice = new ComplianceCheckInvoiceState
                {
                    CustomerHistory = Enumerable.Empty<ComplianceCheckInvoiceStateCustomerHistory>(),
                    InvoiceItems = Enumerable.Empty<ComplianceCheckInvoiceStateInvoiceItems>()
                };

                // FirstAsync throws when no invoice has this id, so an unknown id ends in an
                // exception rather than an empty state.
                var invoiceSummary = await uow.Query<Invoice>().Where(i => i.id == invoiceId).Select(i => new { total = i.total, subTotal = i.subTotal, customer = i.customer })
                                              .FirstAsync();

                complianceInvoice.InvoiceSubTotal = invoiceSummary.subTotal;
                complianceInvoice.InvoiceTotal = invoiceSummary.total;
                
                // Only payments that are both posted and made by the cash method are summed.
                complianceInvoice.InvoiceCashTotal = await uow.Query<InvoicePayment>().Where(i => i.Invoice.id == invoiceId && i.posted && i.method == InvoicePaymentMethodType.cash).SumAsync(i => i.amount);                

                if (invoiceSummary?.customer != null )
                {
                    // Every fulfilled invoice of the customer is listed, including this invoice if
                    // it is itself fulfilled.
                    complianceInvoice.CustomerHistory =  await uow.Query<Invoice>().Where(i => i.customer.id == invoiceSummary.customer.id && i.state == Invoice.InvoiceState.Fulfilled)
                                                                  .Select(i => new ComplianceCheckInvoiceStateCustomerHistory { FulfilledDate = i.fulfilledDate, InvoiceId = i.id, InvoiceNumber = i.invoiceNumber, SubTotal = i.subTotal
                                                                  , Total = i.total}).ToArrayAsync();

                    var listOfIds = complianceInvoice.CustomerHistory.Select (i => i.InvoiceId).ToArray();
                    // One query fetches the cash payments for all history invoices together
                    // instead of querying per invoice.
                    var casInvoicetotals = await uow.Query<InvoicePayment>().Where(i => listOfIds.Contains(i.Invoice.id) && i.posted && i.method == InvoicePaymentMethodType.cash)
                                    .Select(i => new { id = i.Invoice.id, amount = i.amount }).ToListAsync();
                                    
                    // Sums the payments per invoice in memory; cash payments of 20 and 30 on
                    // invoice 7 give cashDictionary[7] = 50.
                    var cashDictionary = (from i in casInvoicetotals
                                          group i by i.id into d
                                          select new { id = d.Key, cashTotal = d.Sum(i => i.amount) })
                                        .ToDictionary(i => i.id, i => i.cashTotal);

                    foreach (var item in complianceInvoice.CustomerHistory)
                    {
                        // History invoices without posted cash payments keep their default
                        // CashTotal.
                        if (cashDictionary.ContainsKey(item.InvoiceId))
                            item.CashTotal = cashDictionary[item.InvoiceId];
                    }
                }

                var invoiceDetails = await uow.Query<InvoiceDetail>().Where(id => id.Invoice.id == invoiceId)
                                                                     .Select (id => new { qty = id.qty, price = id.price, taxAmount = id.taxAmount, SecondaryTaxAmount = id.SecondaryTaxAmount }).ToArrayAsync(); 
                // Tax amounts are per line, so they are divided by quantity to get per-unit tax;
                // qty -2, price -10, taxAmount 3, SecondaryTaxAmount 1 gives UnitPrice 10 and
                // UnitPriceWithTax 10 + 1.5 + 0.5 = 12. Zero quantity adds no tax, which avoids
                // dividing by zero.
                complianceInvoice.InvoiceItems = invoiceDetails.Select(id => new ComplianceCheckInvoiceStateInvoiceItems
                {
                    Qty = id.qty,
                    UnitPrice = Math.Abs(id.price),
                    UnitPriceWithTax = Math.Abs(id.price) + (id.qty != 0 ? Math.Abs(id.taxAmount)/ Math.Abs(id.qty) : 0) + (id.qty != 0 ? Math.Abs(id.SecondaryTaxAmount) / Math.Abs(id.qty) : 0)
                });

                return complianceInvoice;
            }
        }
    }
}
