/*
 * Row for a large-sales report, with invoice number and id, style, unit price, quantity, line
 * total and customer last name.
 */
namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    public class ReportGreaterThan5K {
        public string invoiceNumber { get; set; }
        public string styleNumber { get; set; }
        public decimal price { get; set; }
        public int qty { get; set; }
        public decimal total { get; set; }
        public string lastName { get; set; }
        public int invoiceId { get; set; }
    }
}
