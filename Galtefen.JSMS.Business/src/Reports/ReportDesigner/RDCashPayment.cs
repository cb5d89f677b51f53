/*
 * Cash entry for a receipt that adds foreign-currency details, tendered amount, change and balance
 * to RDPaymentInfo, with a _refcur twin for each cash amount.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDCashPayment : RDPaymentInfo
    {
        public bool IsForeignCurrency { get; set; }
        public string ForeignCurrencyCode { get; set; }
        public decimal ForeignCurrencyAmount { get; set; }
        public decimal CashPaymentAmount { get; set; }
        public decimal CashAmountTendered { get; set; }
        public decimal CashChangeReceived { get; set; }
        public decimal Balance { get; set; }

        public decimal CashPaymentAmount_refcur { get; set; }
        public decimal CashAmountTendered_refcur { get; set; }
        public decimal CashChangeReceived_refcur { get; set; }
        public decimal Balance_refcur { get; set; }

        /// <summary>
        /// Hands the invoice payment to the RDPaymentInfo constructor; the cash fields here stay at
        /// zero or null until the caller sets them.
        /// </summary>
        public RDCashPayment(InvoicePayment p) : base(p) { }
        public RDCashPayment() : base() { }
    }
}
