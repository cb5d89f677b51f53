/*
 * Compares one vendor's sales, profit and cost between a current and a previous year. It holds
 * each period's percentage shares, the year labels, the sales and profit differences as amounts
 * and percents, and unit quantities for both periods. Every field is a plain property, and nothing
 * here derives the differences or shares.
 */
namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public class ReportVendorCurrentAndPreviousSalesTotal
    {
        public int vendorId { get; set; }
        public string vendorName { get; set; }
        public decimal currentTotalSales { get; set; }
        public decimal currentTotalProfit { get; set; }
        public decimal currentTotalCost { get; set; }

        public decimal previousTotalSales { get; set; }
        public decimal previousTotalProfit { get; set; }
        public decimal previousTotalCost { get; set; }

        public decimal currentPercentSales { get; set; }
        public decimal currentPercentProfit { get; set; }
        public decimal currentPercentCost { get; set; }

        public decimal previousPercentSales { get; set; }
        public decimal previousPercentProfit { get; set; }
        public decimal previousPercentCost { get; set; }
        public string currentYear { get; set; }
        public string previousYear { get; set; }
        public decimal percentChange { get; set; }
        public decimal netChange  { get; set; }
        public decimal totalsalesDiff { get; set; } 
        public decimal totalsalesDiffPercent { get; set; }
        public decimal totalprofitDiff { get; set; } 
        public decimal totalprofitDiffPercent { get; set; }
        public int qtyDiff { get; set; }
        /// <summary>
        /// Declared as int, so the quantity change percent holds whole numbers only, unlike the
        /// decimal sales and profit percents.
        /// </summary>
        public int qtyDiffPercent { get; set; }
        public int qtyCurrent { get; set; }
        public int qtyPrevious { get; set; }
    }
}
