/*
 * Store credit payment amount and remaining balance, each with a separately set _refcur value.
 */
namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDStoreCreditPayment
    {
        public decimal StoreCreditAmount { get; set; }
        public decimal Balance { get; set; }
        public decimal StoreCreditAmount_refcur { get; set; }
        public decimal Balance_refcur { get; set; }
    }
}
