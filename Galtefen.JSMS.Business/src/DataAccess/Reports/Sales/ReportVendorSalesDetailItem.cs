/*
 * One sold line for a vendor sales detail report, with vendor and product ids, style and
 * description, sale date, cost, price, total, quantity and seller. The repository's nested class
 * of the same name also carries an Id.
 */
using System;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public class ReportVendorSalesDetailItem
    {
        public int vendorId { get; set; }
        public string vendorName { get; set; }
        public int productId { get; set; }
        public string productStyleNum { get; set; }
        public string productDescript { get; set; }
        public DateTime dateSold { get; set; }
        public decimal cost { get; set; }
        public decimal price { get; set; }
        public decimal total { get; set; }
        public int qty { get; set; }
        public string soldBy { get; set; }
    }
}
