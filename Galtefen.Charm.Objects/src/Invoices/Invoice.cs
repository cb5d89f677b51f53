using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Galtefen.Charm.Objects.Invoices
{
    /// <summary>
    /// Invoice with totals, promotion codes and line items. Amounts are stored as set; nothing in
    /// this class recomputes them from Details.
    /// </summary>
    public class Invoice
    {
        /// <summary>
        /// Getter-only with an initializer, so every instance reports 1 and callers cannot change
        /// it.
        /// </summary>
        public int SchemaVersion { get; } = 1;
        public Guid Gid { get; set; }
        /// <summary>
        /// This is invoice state, could be updated later
        /// </summary>
        public InvoiceState State { get; set; }
        /// <summary>
        /// This is invoice type, invoice type is permanent and should not be changed
        /// </summary>
        public InvoiceType Type { get; set; }
        public InvoiceSource Source { get; set; }
        public Guid ClassGid { get; set; }
        public string PromotionCode { get; set; }
        public string PromotionCode2 { get; set; }
        public string PromotionCode3 { get; set; }
        public Guid SoldByUserGid { get; set; }
        public string Number { get; set; }
        public string ReferenceNumber { get; set; }
        public decimal Subtotal { get; set; }

        public decimal Tax { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal TaxableSubTotal { get; set; }
        public decimal Balance { get; set; }
        public decimal SecondaryTaxTotal { get; set; }

        public decimal ShippingAmount { get; set; }
        public decimal Total { get; set; }
        public DateTime? FulfilledDate { get; set; }


        /// <summary>
        /// These are invoice items, invoice can have zero | one | multiple items
        /// </summary>
        public IEnumerable<InvoiceDetail> Details { get; set; }

        /// <summary>
        /// Builds a fixed sample invoice with one line. Each call returns a new object with the
        /// same Gids and amounts, so callers can compare against known values.
        /// </summary>
        public static Invoice TestInvoice()
        {
            var i = new Invoice();
            // The Gids here are fixed, so repeated calls produce identical identifiers.
            i.Gid = Guid.Parse("00000000-0000-0000-0000-000100000001");
            i.State = InvoiceState.Open;
            i.Type = InvoiceType.Sale;
            i.Source = InvoiceSource.IPhone;
            i.ClassGid = Guid.Parse("00000000-0000-0000-0000-000100000002");
            i.PromotionCode = "TESTPROMO";
            i.SoldByUserGid = Guid.Parse("00000000-0000-0000-0000-000100000003");
            i.Number = "T001";
            i.ReferenceNumber = "REF0001";
            i.Subtotal = 100.00M;
            i.Tax = 10.00M;
            i.TotalDiscount = 20.00M;
            i.TaxableSubTotal = 100.00M;
            i.Balance = 20.00M;
            i.SecondaryTaxTotal = 30.00M;
            i.ShippingAmount = 5.00M;
            // Total is Subtotal + ShippingAmount + Tax: 100.00 + 5.00 + 10.00 = 115.00.
            // TotalDiscount and SecondaryTaxTotal are not part of this sum.
            i.Total = i.Subtotal + i.ShippingAmount + i.Tax;
            // A fixed date keeps the sample deterministic.
            i.FulfilledDate = new DateTime(2016, 9, 29, 9, 29, 29);

            // The line amounts are set independently of the invoice header, so they do not add up
            // to the header totals.
            var d = new InvoiceDetail();
            d.Gid = Guid.Parse("00000000-0000-0000-0000-000100000010");
            d.Type = InvoiceDetail.InvoiceDetailType.ReserveAndSale;
            d.WidgetType = InvoiceDetail.InvoiceDetailWidgetType.Product;
            d.ProductGid = Guid.Parse("00000000-0000-0000-0000-000100000011");
            d.Descrip = "TESTDESCRIP";
            d.Price = 200.01M;
            d.ListPrice = 212.23M;
            d.TaxAmount = 13.31M;
            d.SecondaryTaxAmount = 14.22M;
            d.Qty = 3;
            d.Total = 15431.23M;
            d.Cost = 1346.31M;
            d.Taxable = true;
            d.DiscountAmount = 131.12M;
            d.DiscountPercent = 22.14M;
            d.DiscountType = InvoiceDetail.InvoiceDetailDiscountType.Fixed;
            d.LocationGid = Guid.Parse("00000000-0000-0000-0000-000100000012");
            d.ReserveLocationGid = Guid.Parse("00000000-0000-0000-0000-000100000013");
            d.RefInvoiceDetailGid = Guid.Parse("00000000-0000-0000-0000-000100000015");
            
            // Details is exposed as IEnumerable, but a List is assigned here, so the sample can be
            // extended in place.
            var details = new List<InvoiceDetail>();
            details.Add(d);
            i.Details = details;

            return i;
        }

        /// <remarks>
        /// Any new invoice status added here must also be saved to the invoice server.
        /// </remarks>
        public enum InvoiceState : int
        {
            // invoice is created, saved to pos server, no post to IRO yet
            Open = 10,

            // invoice is posted to IRO and IRO has placed a reservation or "on-hold" on this
            // order
            // example - Special Order
            Reserved = 19,

            // invoice has been paid for or fulfilled in its entirety.
            // example - In the case of a layaway invoice, this status will be hit once
            //           the invoice has been paid in full
            Fulfilled = 30,

            // voided invoice is not posted to the server
            // only exists in Invoice polly db
            Voided = 40,

            // cancelled invoice is posted to the server
            // and gets put in cancelled list
            Cancelled = 41,


            /// <summary>
            /// These states sit between Open (10) and Fulfilled (30) by number. Any ordering that
            /// compares states numerically will place them there.
            /// </summary>
            InProgress = 20,
            ReadyForShip = 21,
            ReadyForPickup = 22,
            Shipped = 26,
        }


        /// <remarks>
        /// Any new invoice types added here must also be saved to the invoice log server.
        /// </remarks>
        public enum InvoiceType : int
        {
            // Sale type invoice is paid in full and no money is owed by the customer
            Sale = 1,

            // Returns type invoice contains exclusively detail items of type InvoiceDetailType.Returns
            Returns = 2,

            // Layaway type invoice contains saleable items as well as payments owed by the
            // customer.
            Layaway = 3,

            /// <summary>
            /// The values are explicit, so inserting a new member never renumbers existing ones.
            /// Keep them unique.
            /// </summary>
            SpecialOrder = 4,

            PreSelect = 5,
            PreSale = 6,
            PreOrder = 7,

            WebOrder = 8,

            /// <remarks>
            /// This is an invoice with payments only, involves no inventory product transaction at all.
            /// This serves the purpose of a customer payment.
            /// </remarks>
            CustomerPayment = 9,

            GiftCardPurchase = 10

        }

        /// <summary>
        /// Conversion is 30, well apart from the other values. Do not reuse 3 through 29 for it.
        /// </summary>
        public enum InvoiceSource : int
        {
            Store = 0,
            Web = 1,
            IPhone = 2,
            Conversion = 30
        }
    }
}
