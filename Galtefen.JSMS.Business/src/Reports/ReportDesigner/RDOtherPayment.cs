/*
 * Payment of a named other type: its type text, amount and balance, each amount with a _refcur
 * value.
 */
namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDOtherPayment
    {
        public string OtherPaymentType { get; set; }
        public decimal OtherPaymentTypeAmount { get; set; }
        public decimal Balance { get; set; }

        public decimal OtherPaymentTypeAmount_refcur { get; set; }
        public decimal Balance_refcur { get; set; }
    }
}
