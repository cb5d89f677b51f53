/*
 * Holds the quantity one fulfillment covers for one invoice line, joining InvoiceFulfillment and
 * InvoiceDetail through two associations; InvoiceFulfillment.CreateDetail builds these rows and
 * sums their qty to find what is still open.
 */
using DevExpress.Xpo;

using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Store
{
    public class InvoiceFulfillmentDetail : Galtefen.JSMS.Business.Model.Base.BaseDO
    {
        public InvoiceFulfillmentDetail(Session s) : base(s) { }

        InvoiceFulfillment _invoiceFulfillment;
        [Association("FulfillmentDetails")]
        [Persistent("invoiceFulfillmentId")]
        public InvoiceFulfillment invoiceFulfillment
        {
            get { return _invoiceFulfillment; }
            set { SetPropertyValue<InvoiceFulfillment>("invoiceFulfillment", ref _invoiceFulfillment, value); }
        }

        InvoiceDetail _invoiceDetail;
        [Association("InvoiceDetailFulfillmentDetail")]
        [Persistent("invoiceDetailId")]
        public InvoiceDetail invoiceDetail
        {
            get { return _invoiceDetail; }
            set { SetPropertyValue<InvoiceDetail>("invoiceDetail", ref _invoiceDetail, value); }
        }

        /// <summary>
        /// CreateDetail sets this to the open remainder, which is positive there, and the sum
        /// across a line decides whether more can be fulfilled.
        /// </summary>
        int _qty;
        public int qty
        {
            get { return _qty; }
            set { SetPropertyValue<int>("qty", ref _qty, value); }
        }
    }

}
