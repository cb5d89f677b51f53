using System;

namespace Galtefen.Charm.Objects.Invoices
{
    /// <summary>
    /// One line on an invoice. The Guid fields default to Guid.Empty when they are not set.
    /// </summary>
    public class InvoiceDetail
    {
        public Guid Gid { get; set; }
        /// <summary>
        /// This is to show the  invoice type it could be changed depending on the invoice state
        /// </summary>
        public InvoiceDetailType Type { get; set; }
        /// <summary>
        /// This is independent of Type. A line can be a payment or a gift certificate rather than a
        /// product.
        /// </summary>
        public InvoiceDetailWidgetType WidgetType { get; set; }
        public Guid ProductGid { get; set; }
        public string Descrip { get; set; }
        /// <summary>
        /// Amount * Quantity
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// Amount in unit * Quantity
        /// </summary>
        public decimal ListPrice { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal SecondaryTaxAmount { get; set; }
        public int Qty { get; set; }

        /// <summary>
        /// Amount in unit
        /// </summary>
        public decimal Total { get; set; }
        /// <summary>
        /// Amount in unit
        /// </summary>
        public decimal Cost { get; set; }
        public bool Taxable { get; set; }
        /// <summary>
        /// Amount in unit
        /// </summary>
        public decimal DiscountAmount { get; set; }
        public decimal DiscountPercent { get; set; }
        /// <summary>
        /// Starts at None, so a new line carries no discount until a type is set.
        /// </summary>
        public InvoiceDetailDiscountType DiscountType { get; set; } = InvoiceDetailDiscountType.None;
        public Guid LocationGid { get; set; }
        public Guid ReserveLocationGid { get; set; }

        /// <summary>
        /// Used for returns, to identify which line to return.
        /// </summary>
        public Guid RefInvoiceDetailGid { get; set; }

        /// <summary>
        /// Promotion used for this line item
        /// </summary>
        public string PromotionCode { get; set; }

        /// <summary>
        /// Amount in unit being saved off because of a promotion
        /// </summary>
        public decimal PromoDiscount { get; set; }

        /// <summary>
        /// Promotion used for this line item
        /// </summary>
        public string PromotionCode2 { get; set; }

        /// <summary>
        /// Amount in unit being saved off because of a promotion
        /// </summary>
        public decimal PromoDiscount2 { get; set; }

        /// <summary>
        /// Promotion used for this line item
        /// </summary>
        public string PromotionCode3 { get; set; }

        /// <summary>
        /// Amount in unit being saved off because of a promotion
        /// </summary>
        public decimal PromoDiscount3 { get; set; }

        /// <summary>
        /// Values are spaced by 10, which leaves room between existing members. Keep stored numbers
        /// stable.
        /// </summary>
        public enum InvoiceDetailType : int
        {
            Sale = 10,
            Returns = 20,
            ReserveAndSale = 30
        }

        /// <summary>
        /// Stored as numbers, so the existing values must not change.
        /// </summary>
        public enum InvoiceDetailWidgetType : int
        {
            Product = 1,
            StorePayment = 50,
            GiftCertificate = 100,
            CustomLineItem = 110
        }

        /// <summary>
        /// None is 0, the default for an unset enum, and it matches the property initializer above.
        /// </summary>
        public enum InvoiceDetailDiscountType : int
        {
            None = 0,
            Percent = 1,
            Fixed = 2,
            BackoutTax = 3
        }
    }
}
