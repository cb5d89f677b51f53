/*
 * Check payment amount and remaining balance, each paired with a _refcur value that the caller
 * sets separately.
 */
namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDCheckPayment
    {
        
        public decimal CheckPaymentAmount { get; set; }
        public decimal Balance { get; set; }

        public decimal CheckPaymentAmount_refcur { get; set; }
        public decimal Balance_refcur { get; set; }
    }
}
