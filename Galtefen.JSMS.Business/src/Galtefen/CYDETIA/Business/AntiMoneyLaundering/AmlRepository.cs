/*
 * Builds an anti-money-laundering check snapshot for one invoice: its totals, its posted cash
 * payments, its line items with per-unit tax, and the customer's full invoice history with cash
 * paid on each. All reads run through one unit of work opened from the app session, so they share
 * a single session.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Xpo;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using static Galtefen.CYDETIA.Business.Model.InvoicePayment;

namespace Galtefen.CYDETIA.Business.AntiMoneyLaundering
{
    public class AmlRepository : IAmlRepository
    {
        private IAppSession _appSession;
        /// <summary>
        /// Only stores the session; each call to GetInvoiceCheckState opens and disposes its own
        /// unit of work.
        /// </summary>
        public AmlRepository( IAppSession appSession )
        {
            _appSession = appSession;
        }
        public async Task<AmlInvoiceCheckInvoiceState> GetInvoiceCheckState( int invoiceId )
        {
            using ( var uow = _appSession.BeginUnitOfWork() )
            {
                // History and items start as empty sequences, so an invoice with no customer still
                // returns non-null collections.
                var invoiceState = new AmlInvoiceCheckInvoiceState()
                {
                    CustomerHistory = Enumerable.Empty<AmlCustomerHistory>(),
                    InvoiceItems = Enumerable.Empty<AmlInvoiceCheckItems>()
                };

                // Only total, subtotal and customer are projected, keeping the first query small.
                var invoiceSummary = await uow.Query<Invoice>().Where( i => i.id == invoiceId )
                    .Select( i => new
                    {
                        total = i.total,
                        subTotal = i.subTotal,
                        customer = i.customer
                    } )
                    .FirstAsync();
                invoiceState.InvoiceSubTotal = invoiceSummary.subTotal;
                invoiceState.InvoiceTotal = invoiceSummary.total;

                // Only posted payments with the cash method count toward the cash total.
                invoiceState.InvoiceCashTotal = await uow.Query<InvoicePayment>().Where( i => i.Invoice.id == invoiceId && i.posted &&
                    (InvoicePaymentMethodType?)i.method == InvoicePaymentMethodType.cash )
                    .SumAsync( i => i.amount );

                if ( invoiceSummary?.customer != null )
                {

                    // The current invoice belongs to the same customer, so it also appears in this
                    // history.
                    invoiceState.CustomerHistory = await uow.Query<Invoice>().Where( i => i.customer.id == invoiceSummary.customer.id )
                        .Select( i => new AmlCustomerHistory()
                        {
                            FulfilledDate = i.fulfilledDate,
                            InvoiceId = i.id,
                            InvoiceNumber = i.invoiceNumber,
                            SubTotal = i.subTotal,
                            Total = i.total
                        } ).ToArrayAsync();

                    // Collecting the ids lets one grouped query fetch cash totals for every
                    // history invoice instead of one query per invoice.
                    var listOfIds = invoiceState.CustomerHistory.Select( i => i.InvoiceId )
                        .ToArray();

                    var cashPayments = await
                        uow.Query<InvoicePayment>().Where(i => listOfIds.Contains(i.Invoice.id) && i.posted &&
                        (InvoicePaymentMethodType?)i.method == InvoicePaymentMethodType.cash)
                        .Select(i => new { id = i.Invoice.id, amount = i.amount })
                        .GroupBy(i => i.id)
                        .ToDictionaryAsync(i => i.Key, d => d.Sum(i => i.amount));

                    foreach(var d in invoiceState.CustomerHistory)
                    {
                        // Invoices with no posted cash payment have no dictionary entry and keep
                        // their default CashTotal.
                        if( cashPayments.ContainsKey( d.InvoiceId ) )
                        {
                            d.CashTotal = cashPayments[d.InvoiceId];
                        }
                    }
                }
                // Details are materialized first and mapped in memory. UnitPriceWithTax is |price|
                // + |tax|/|qty| + |secondary tax|/|qty|; for example, price -10, qty 2, tax 3 and
                // secondary 1 give 10 + 1.5 + 0.5 = 12. A zero qty adds no tax.
                invoiceState.InvoiceItems = ( await
                    uow.Query<InvoiceDetail>().Where( id => id.Invoice.id == invoiceId )
                    .Select( id => new
                    {
                        qty = id.qty,
                        price = id.price,
                        taxAmount = id.taxAmount,
                        SecondaryTaxAmount = id.SecondaryTaxAmount
                    } ).ToArrayAsync())
                    .Select( id => new AmlInvoiceCheckItems() { Qty = id.qty, UnitPrice = Math.Abs( id.price ), UnitPriceWithTax = Math.Abs(id.price) + 
                        (id.qty != 0 ? Math.Abs( id.taxAmount ) / Math.Abs( id.qty ) : 0.00m) + (id.qty != 0 ? Math.Abs( id.SecondaryTaxAmount ) / Math.Abs( id.qty ) : 0) } );

                return invoiceState;
            }
        }
    }
}
