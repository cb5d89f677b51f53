/*
 * Presents one line of an earlier invoice as a candidate for return. The constructor copies the
 * line's invoice number, posting date, price, quantity and product. Display properties derive text
 * and an image from those values. They also show how many units other invoices already returned
 * and how many the current invoice is returning.
 */
namespace Galtefen.JSMS.Business.Services.Store.OperationClasses
{
    #region using ...

    using System;
    using System.Drawing;
    using System.Linq;

    using Galtefen.JSMS.Business.Model;
    using DevExpress.Xpo.DB;

    #endregion

    public class InvoiceProductReturnItem
    {
        /// <summary>
        /// currentlyReturning is the count of this line already on the invoice being built,
        /// supplied by the caller.
        /// </summary>
        public InvoiceProductReturnItem(InvoiceDetail o, int currentlyReturning)
        {
            invoiceNumber = o.Invoice.invoiceNumber;
            postedDate = o.Invoice.fulfilledDate;
            price = o.price;
            qty = o.qty;
            refInvoiceDetail = o;
            styleNumber = o.product.styleNumber;
            product = o.product;
            qtyCurrentlyReturning = currentlyReturning;

            // Sums qty over referencing lines of type Return; e.g. two returns of 1 and 2 give 3.
            qtyReturned = o.refencedBy.Where( r => r.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return).Sum(r => r.qty);
        }

        public string invoiceNumber { get; set; }
        public string invoiceDescription
        {
            get
            {
                // Counts whole days since fulfilment by the local clock; e.g. a line posted 36
                // hours ago shows 1.
                return string.Format("{0} - ({1} Days Ago)", invoiceNumber, DateTime.Now.Subtract(postedDate).Days );
            }
        }

        public InvoiceDetail refInvoiceDetail { get; set; }
        public Product product { get; set; }
        public string styleNumber { get; set; }
        public DateTime postedDate { get; set; }
        public decimal price { get; set; }
        public int qty { get; set; }
        public int qtyReturned { get; set; }
        public int qtyReturning { get; set; }
        public int qtyCurrentlyReturning { get; set; }

        public string prevReturnDescription
        {
            get 
            {
                // Picks one of three messages by which counts are non-zero; when both are zero the
                // text is empty.
                if ((qtyReturned != 0) && (qtyCurrentlyReturning == 0))
                    return string.Format("Previously returned {0} of these", qtyReturned);

                if ((qtyReturned == 0) && (qtyCurrentlyReturning != 0))
                    return string.Format("Already returning {0} of these in this invoice", qtyCurrentlyReturning);

                if ((qtyReturned != 0) && (qtyCurrentlyReturning != 0))
                    return string.Format("Previously returned {0} of these and " +
                        "Already returning {1} of these in this invoice ", qtyReturned, qtyCurrentlyReturning);

                return "";
            }
        }

        public Image productImage
        {
            get
            {
                // Shows the first product image; a product with no images gives null.
                if (product.productImages.Count > 0)
                    return product.productImages[0].image;

                return null;
            }
        }

        public string productDescription { get { return product.title; } }
    }
}
