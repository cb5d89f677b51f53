/*
 * One invoice line in a product's sales history, with detail, customer and invoice ids, sale date,
 * invoice number, customer name, quantity, unit price, line total and seller name.
 */
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    public class ProductSalesHistoryModel {
        public int InvoiceDetailId { get; set; }
        public int CustomerId { get; set; }
        public int InvoiceId { get; set; }
        public DateTime SalesDate { get; set; }
        public String InvoiceNumber { get; set; }
        public String CustomerName { get; set; }
        public Int32 Qty { get; set; }
        public Decimal Price { get; set; }
        public decimal Total { get; set; }
        public String SoldBy { get; set; }
    }
}
