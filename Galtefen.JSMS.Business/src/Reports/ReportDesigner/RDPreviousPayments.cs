/*
 * One earlier payment line: method description, amount and _refcur amount.
 */
namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDPreviousPayments
    {
        public string PaymentMethodDescription { get; set; }
        public decimal Amount { get; set; }
        public decimal Amount_refcur { get; set; }
    }
}
