/*
 * An image stored against an invoice payment, with a flag marking whether it is a signature.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class InvoicePaymentImage : BaseDO
    {
        public InvoicePaymentImage(Session s) : base(s) { }

        #region FIRST CLASS PROPERTIES

        #endregion
        #region SIMPLE PROPERTIES

        /// <summary>
        /// Declared as a public field and not a property, so it has no SetPropertyValue setter like
        /// the other members.
        /// </summary>
        [Persistent("invoicePaymentId"), Association("InvoicePaymentInvoicePaymentImage")]
        public InvoicePayment invoicePayment;

        private bool _isSignature;
        public bool isSignature
        {
            get { return _isSignature; }
            set { SetPropertyValue("isSignature", ref _isSignature, value); }
        }

        /// <summary>
        /// ImageValueConverter turns the image into bytes for its column. Because the property is
        /// delayed, those bytes are fetched only when image is first read.
        /// </summary>
        [ValueConverter(typeof(DevExpress.Xpo.Metadata.ImageValueConverter))]
        [Delayed]
        public System.Drawing.Image image
        {
            get { return GetDelayedPropertyValue<System.Drawing.Image>("image"); }
            set { SetDelayedPropertyValue<System.Drawing.Image>("image", value); }
        }

        #endregion
    }
}
