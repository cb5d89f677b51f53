/*
 * One sold line for a department sales report, with product, style and title, invoice number and
 * id, customer, vendor and associate names, quantity, unit price, line total and fulfilled date.
 */
using System;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    public class SalesByDepartment {
        public int productId { get; set; }
        public string salesAssociate { get; set; }
        public string styleNumber { get; set; }
        public string title { get; set; }
        public string invoiceNumber { get; set; }
        public string CustomerName { get; set; }
        public string vendorName { get; set; }
        public int qty { get; set; }
        public decimal total { get; set; }
        public decimal price { get; set; }
        public int invoiceId { get; set; }
        public DateTime fulfilledDate { get; set; }
    }
}
