/*
 * Flat, non-persistent row that splits one invoice's figures by payment. For each payment it holds
 * the share paymentPct, the amount, subtotal, tax, secondary tax and total, along with identifiers
 * and the method codes. Only paymentDescription has logic: it turns the numeric payment method
 * into text through the lookup table held on InvoicePayment.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    [NonPersistent]
    public class TaxCollectedByPaymentReportModel
    {
        public int invoiceId { get; set; }
        public DateTime fulfilledDate { get; set; }
        public string invoiceNumber { get; set; }
        public string invoiceReferenceNumber { get; set; }
        public string paymentTransactionId { get; set; }
        public long paymentNumber { get; set; }
        public int paymentMethod { get; set; }
        public int otherPaymentType { get; set; }
        public decimal paymentPct { get; set; }
        public decimal paymentAmount { get; set; }
        public decimal paymentSubTotal { get; set; }
        public decimal paymentTax { get; set; }
        public decimal paymentSecondaryTax { get; set; }
        public decimal paymentTotal { get; set; }
        public string description { get; set; }

        /// <summary>
        /// A code missing from the table gives "Unknown", the "other" method gives the free-text
        /// description, and any other known code gives its table entry. Checking ContainsKey first
        /// keeps the indexer from being read with a missing key, and the "other" code returns
        /// description only when the table holds that code too.
        /// </summary>
        public string paymentDescription {
            get {
                if ( InvoicePayment.invoicePaymentMethodTypeLookupTable.ContainsKey( paymentMethod ) ) {
                    if ( paymentMethod == (int) InvoicePayment.InvoicePaymentMethodType.other ) {
                        return description;
                    }
                    return InvoicePayment.invoicePaymentMethodTypeLookupTable[ paymentMethod ];
                }

                return "Unknown";
            }
        }
    }
}
