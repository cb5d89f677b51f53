/*
 * Debit card payment amount and remaining balance, each with a separately set _refcur value.
 */
namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDDebitPayment
    {
        public decimal DebitCardAmount { get; set; }
        public decimal Balance { get; set; }
        public decimal DebitCardAmount_refcur { get; set; }
        public decimal Balance_refcur { get; set; }
    }
}
