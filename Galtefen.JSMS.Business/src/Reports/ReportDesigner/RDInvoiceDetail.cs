/*
 * One invoice line for receipts. It holds product identifiers, price, quantities, discount,
 * weight, return references and tax values. It also holds a reference currency code and rate, plus
 * _refcur copies of the money fields. Every value is stored as set; none is computed from the
 * others.
 */
using DotLiquid;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    /// <summary>
    /// DotLiquid's LiquidType with "*" lets Liquid templates read every property of this class.
    /// </summary>
    [LiquidType("*")]
    public class RDInvoiceDetail
    {
        public string ProductStyleNumber { get; set; }
        public string ProductExternalItemNumber { get; set; }
        public string Ean { get; set; }
        public string ProductDescription { get; set; }
        public decimal Price { get; set; }
        public int qty { get; set; }
        public decimal total { get; set; }
        public int qtyShipped { get; set; }
        public int qtyBO { get; set; }
        public decimal discountAmt { get; set; }
        public double weight { get; set; }
        public string returnInvoiceNumber { get; set; }
        public string returnInvoiceClass { get; set; }
        
        public decimal taxRate { get; set; }
        public decimal tax { get; set; }
        public decimal secondaryTax { get; set; }
        /// <summary>
        /// A stored flag, not derived from secondaryTax, so it can be true even on a line whose
        /// secondaryTax is 0.
        /// </summary>
        public bool hasSecondaryTax { get; set; }
        public decimal priceWithTax { get; set; }
        public decimal totalWithTax { get; set; }


        public string ReferenceCurrencyCode { get; set; }
        public decimal ReferenceCurrencyRate { get; set; }
        public decimal total_refcur { get; set; }
        public decimal discountAmt_refcur { get; set; }
        public decimal tax_refcur { get; set; }
        public decimal secondaryTax_refcur { get; set; }
        public decimal Price_refcur { get; set; }
        public decimal totalWithTax_refcur { get; set; }
        public decimal priceWithTax_refcur { get; set; }
    }
}
