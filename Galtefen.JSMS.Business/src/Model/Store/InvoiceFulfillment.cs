/*
 * Records one pick-up or shipment against an invoice and the line quantities it covers.
 * CreateDetail works out how much of an invoice line is still open and links a new detail for that
 * amount to both this fulfillment and the line.
 */
using System;

using DevExpress.Xpo;

using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Store
{
    public class InvoiceFulfillment : Galtefen.JSMS.Business.Model.Base.BaseBO
    {
        public InvoiceFulfillment(Session s) : base(s) { }

        Invoice _invoice;
        [Persistent("InvoiceId"), Association("InvoiceFulfillments")]
        public Invoice invoice
        {
            get { return _invoice; }
            set { SetPropertyValue<Invoice>("invoice", ref _invoice, value); }
        }

        /// <summary>
        /// Members start at 1, so a fulfillment whose type was never set holds 0, which matches
        /// neither member.
        /// </summary>
        public enum FulfillmentType
        {
            PickedUp = 1,
            Shipped = 2
        }

        FulfillmentType _fulfillmentType;
        public FulfillmentType fulfillmentType
        {
            get { return _fulfillmentType; }
            set { SetPropertyValue<FulfillmentType>("fulfillmentType", ref _fulfillmentType, value); }
        }

        bool _posted;
        public bool posted
        {
            get { return _posted; }
            set { SetPropertyValue<bool>("posted", ref _posted, value); }
        }

        DateTime _timeStamp;
        public DateTime timeStamp
        {
            get { return _timeStamp; }
            set { SetPropertyValue<DateTime>("timeStamp", ref _timeStamp, value); }
        }

        [Association("FulfillmentDetails"), Aggregated]
        public XPCollection<InvoiceFulfillmentDetail> details
        {
            get { return GetCollection<InvoiceFulfillmentDetail>("details"); }
        }

        internal void CreateDetail(InvoiceDetail invoiceDetail)
        {
            // Totals the existing fulfillment details for the line, whatever fulfillment they
            // belong to and whether posted or not. For example, a line of qty 5 with details of 2
            // and 1 gives dif 2, so a detail of qty 2 is added. A fully or over-covered line gets
            // nothing.
            int fulfilled = 0;
            foreach (InvoiceFulfillmentDetail existing in invoiceDetail.fulfillmentDetails)
                fulfilled += existing.qty;
            int dif = invoiceDetail.qty - fulfilled;
            if (dif > 0)
            {
                InvoiceFulfillmentDetail newDet = new InvoiceFulfillmentDetail(this.Session);
                newDet.invoiceFulfillment = this;
                details.Add(newDet);
                newDet.invoiceDetail = invoiceDetail;

                invoiceDetail.fulfillmentDetails.Add(newDet);
                newDet.qty = dif;
            }
        }
    }
}
