/*
 * Flat, non-persistent row that sums one tax table's rate, taxable and non-taxable subtotals and
 * tax collected.
 */
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    [NonPersistent]
    public class TaxTableSummaryReportModel
    {
        public int TaxTableId { get; set; }
        public string TaxTableName { get; set; }
        public decimal TaxRate { get; set; }
        public decimal TaxableSubTotal { get; set; }
        public decimal NonTaxableSubTotal { get; set; }
        public decimal TaxCollected { get; set; }
    }
}
