/*
 * Per-user sales summary row with sales and profit totals, invoice and unit counts, average ticket
 * and unit values, sales and profit per hour, and regular sales. The caller sets every value.
 */
using System.Security.Principal;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    public class ReportEmployeeTotal {
        public int userId { get; set; }
        public string userName { get; set; }
        public decimal total { get; set; }
        public decimal totalProfit { get; set; }
        public int numInvoices { get; set; }
        public decimal averageTicket { get; set; }
        public decimal averageUnit { get; set; }
        public int totalUnits { get; set; }
        public decimal salesPerHours { get; set; }
        public decimal profitPerHour { get; set; }
        public decimal RegularSales { get; set; }
    }
}
