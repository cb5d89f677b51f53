/*
 * Per-vendor totals row: sales, profit and cost with their percentage shares, a linear-inch figure
 * with sales and profit per linear inch, and a quantity. The caller assigns all of them.
 */
namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public class ReportVendorSalesTotal
    {
        public int vendorId { get; set; }
        public string vendorName { get; set; }
        public decimal totalSales { get; set; }
        public decimal totalProfit { get; set; }
        public decimal totalCost { get; set; }
        public decimal percentSales { get; set; }
        public decimal percentProfit { get; set; }
        public decimal percentCost { get; set; }
        public decimal linearInch { get; set; }
        public decimal salesPerLinearInch { get; set; }
        public decimal profitPerLinearInch { get; set; }
        public int qty { get; set; }
    }
}
