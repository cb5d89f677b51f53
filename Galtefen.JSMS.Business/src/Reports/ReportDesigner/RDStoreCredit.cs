/*
 * Customer store credit limit, balance and credit amount, kept as three independent values.
 */
namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDStoreCredit
    {
        public decimal CustomerStoreCreditLimit { get; set; }
        public decimal CustomerStoreCreditBalance { get; set; }
        public decimal CustomerStoreCredit { get; set; }
    }
}
