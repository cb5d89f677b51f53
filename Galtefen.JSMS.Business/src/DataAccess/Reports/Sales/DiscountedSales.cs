/*
 * Defines the row shape for a sales report of discounted sales, one record per invoice line,
 * carrying invoice totals, list and sale prices and the seller's name.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    /// <summary>
    /// NonPersistent tells XPO to map no table for this class, so it only holds values that other
    /// code assigns.
    /// </summary>
    [NonPersistent]
    public class DiscountedSales
    {
        public int InvoiceDetailId { get; set; }
        public int InvoiceId { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime FulfilledDate { get; set; }
        public string StyleNumber { get; set; }
        public string Title { get; set; }
        public decimal ListPrice { get; set; }
        public decimal SalesPrice { get; set; }
        public decimal InvoiceSubTotal { get; set; }
        public int InvoiceItems { get; set; }
        public string SoldBy { get; set; }
    }
}
