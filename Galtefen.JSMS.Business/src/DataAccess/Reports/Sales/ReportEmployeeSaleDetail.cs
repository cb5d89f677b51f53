/*
 * One line sold by an employee, with invoice, style, title, quantity, price and total, commission
 * percent and amount, vendor and profit. All values are stored as given, not derived here.
 */
using System;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    public class ReportEmployeeSaleDetail {
        public int userId { get; set; }
        public DateTime dateSold { get; set; }
        public string InvoiceNumber { get; set; }
        public String styleNumber { get; set; }
        public string title { get; set; }
        public int qty { get; set; }
        public decimal price { get; set; }
        public decimal total { get; set; }
        public decimal commissionPercentage { get; set; }
        public decimal commissionTotal { get; set; }
        public string vendorName { get; set; }
        public decimal profit { get; set; }

    }
}
