/*
 * Stores one sale or return against an invoice, with its line items and payments held as
 * aggregated child collections, and works out its money totals from them. Each total loads the
 * related collection into memory and sums it there. The balance subtracts only posted payments
 * from the line-item total. Post flags the transaction as posted, stamps it with the current local
 * time and then posts each line item in turn.
 */
using System;
using Galtefen.Framework.Business;
using DevExpress.Xpo;
using System.Linq;

namespace Galtefen.JSMS.Business.Model
{
    public class InvoiceTransaction : BaseRBO
    {
        public enum InvoiceTransactionType
        {
            /// <summary>
            /// Sale is pinned to 1, so Return is 2; any stored values depend on these numbers
            /// staying put.
            /// </summary>
            Sale = 1,
            Return
        }

        public InvoiceTransaction(Session s) : base(s)
        {
        }

        Invoice _invoice;
        [Association("InvoiceInvoiceTransaction")]
        [Persistent("invoiceId")]
        public Invoice invoice
        {
            get { return _invoice; }
            set { SetPropertyValue<Invoice>("invoice", ref _invoice, value); }
        }

        [Association("InvoiceTransactionInvoiceDetail"), Aggregated]
        [Delayed()]
        public XPCollection<InvoiceDetail> details
        {
            get { return GetCollection<InvoiceDetail>("details"); }

        }

        /// <summary>
        /// The association name doubles as the name of the intermediate table that links
        /// transactions to payments.
        /// </summary>
        [Association("InvoiceTransactionPayment", typeof(InvoicePayment), UseAssociationNameAsIntermediateTableName = true)]
        [Delayed]
        [Aggregated]
        public XPCollection<InvoicePayment> invoicePayments
        {
            get { return GetCollection<InvoicePayment>("invoicePayments"); }

        }

        InvoiceTransactionType _type;
        public InvoiceTransactionType type
            {
                get { return _type; }
                set { SetPropertyValue<InvoiceTransactionType>("type", ref _type, value); }
            }


        bool _posted;
        public bool posted
            {
                get { return _posted; }
                set { SetPropertyValue<bool>("posted", ref _posted, value); }
            }


        DateTime _postedDate;
        public DateTime postedDate
            {
                get { return _postedDate; }
                set { SetPropertyValue<DateTime>("postedDate", ref _postedDate, value); }
            }
        

        /// <summary>
        /// Plain auto-property, so unlike the fields above it does not go through SetPropertyValue
        /// and raises no change notification.
        /// </summary>
        public int seq { get; set; }

        public decimal getBalance()
        {

            // Example: line totals of 100, a posted payment of 30 and an unposted payment of 20
            // give a balance of 70.
            return getProductTotal() - getPaymentTotal();
        }

        public decimal getProductTotal()
        {
            return details.ToList().Sum(id => id.total);

        }

        public decimal getProductSubTotal()
        {
            // Taking the absolute quantity keeps each line positive, so a return line with qty -2
            // at price 5 adds 10.
            return details.ToList().Sum(id => Math.Abs(id.qty) * id.price);

        }

        public decimal getPaymentTotal()
        {
            return invoicePayments.ToList().Where(ip => ip.posted).Sum(ip => ip.amount);


        }

        internal decimal getTaxableProductTotal()
        {
            // Same absolute-quantity sum as the subtotal, restricted to taxable lines; an empty
            // details list yields 0.
            return details.ToList().Where(id=>id.taxable).Sum(id => Math.Abs(id.qty) * id.price);
        }

        public void Post()
        {
            posted = true;
            postedDate = DateTime.Now;
            PostLineItems();
        }

        public void PostLineItems(){
            foreach(InvoiceDetail d in details){
                d.Post();
            }
        }

        internal void Void()
        {
            
        }
    }
}
