/*
 * Compares one employee's sales, profit and average ticket between a current year and a previous
 * year, with the years kept as strings. Nothing here derives the percent or net change, so whoever
 * fills the row keeps them consistent.
 */
namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public class ReportEmployeeCurrentAndPreviousSalesTotal
    {
        public int employeeId { get; set; }
        public string employeeName { get; set; }
        public decimal currentTotalSales { get; set; }
        public decimal currentTotalProfit { get; set; }
        public decimal previousTotalSales { get; set; }
        public decimal previousTotalProfit { get; set; }
        public string currentYear { get; set; }
        public string previousYear { get; set; }
        public decimal percentChange { get; set; }
        public decimal netChange { get; set; }
        public decimal CurrentAverageTicket { get; set; }
        public decimal previousAverageTicket { get; set; }
    }
}
