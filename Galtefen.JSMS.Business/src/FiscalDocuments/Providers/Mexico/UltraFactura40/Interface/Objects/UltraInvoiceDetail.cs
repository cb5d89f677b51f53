/*
 * Holds one invoice line: the product, quantity, prices before and after tax, discount, cost and
 * audit fields, with a link to another detail by id. It has no logic, so total, price and
 * taxAmount are not checked against each other.
 */
using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects
{
    public class UltraInvoiceDetail
    {
        public int id { get; set; }
        public String createdBy { get; set; }
        public DateTime createdTime { get; set; }
        public String modifiedBy { get; set; }
        public DateTime modifiedTime { get; set; }
        /// <summary>
        /// Null until assigned; nothing here creates the product object.
        /// </summary>
        public UltraProduct product { get; set; }
        public String giftCertificateId { get; set; }
        public int qty { get; set; }
        public Decimal total { get; set; }
        public Decimal listPrice { get; set; }
        public Decimal price { get; set; }
        public Decimal taxAmount { get; set; }
        public Decimal priceWithTax { get; set; }
        public Decimal discountAmount { get; set; }
        public Decimal discountPercent { get; set; }
        public String discountType { get; set; }      
        public int refInvoiceDetailId { get; set; }
        public Decimal cost { get; set; }
        public String comissionUser { get; set; }
    }
}
