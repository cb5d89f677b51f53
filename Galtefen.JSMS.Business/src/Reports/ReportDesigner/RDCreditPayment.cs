/*
 * Card payment entry that extends RDPaymentInfo with card method, type, last four digits, approval
 * code, amount and balance, plus _refcur amounts.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDCreditPayment : RDPaymentInfo
    {
        public string CreditCardPaymentMethod { get; set; }
        public string CreditCardPaymentType { get; set; }
        public string CreditCardPaymentLast4DigitsCard { get; set; }
        public decimal CreditCardPaymentAmount { get; set; }
        public decimal CreditCardPaymentAmount_refcur { get; set; }
        public string CreditCardPaymentApprovalCode { get; set; }
        public decimal Balance { get; set; }
        public decimal Balance_refcur { get; set; }
        public RDCreditPayment() : base() { }
        /// <summary>
        /// Passes the invoice payment only to the base constructor; the card fields here are left
        /// for the caller to set.
        /// </summary>
        public RDCreditPayment(InvoicePayment p) : base(p) { }
    }
}
