/*
 * Holds a receipt image for an invoice, linked through the invoiceId column.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class InvoiceReceiptImage : BaseBO
    {
        public InvoiceReceiptImage(Session xpoSession) : base(xpoSession) { }


        /// <summary>
        /// The image is stored as bytes through ImageValueConverter and is loaded from the database
        /// only when receiptImage is first read.
        /// </summary>
        [ValueConverter(typeof(DevExpress.Xpo.Metadata.ImageValueConverter))]
        [Delayed]
        public System.Drawing.Image receiptImage
        {
            get { return GetDelayedPropertyValue<System.Drawing.Image>("receiptImage"); }
            set { SetDelayedPropertyValue<System.Drawing.Image>("receiptImage", value); }
        }

        private Invoice _invoice;

        /// <summary>
        /// A plain reference column with no Association attribute.
        /// </summary>
        [Persistent("invoiceId")]
        public Invoice invoice
        {
            get { return _invoice; }
            set { SetPropertyValue("invoice", ref _invoice, value);  }
        }
    }
}
