/*
 * Read-only XPO mappings onto reporting views and queries: discounted sales lines, task details, a
 * sales detail view, web order and invoice lists, parked invoices, card payment summaries and
 * sales totals by vendor and date. Each class derives from XPLiteObject and declares a key.
 * Classes without a Persistent attribute bind to a table or view named after the class, while the
 * rest name their source explicitly. Classes whose rows have no single unique column use a
 * persistent struct as a composite key, and RptSaleByVendorDate reuses the key struct of
 * RptSaleByEmployeeVendorDate.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.JSMS.Business.Model.Admin.Security;

namespace Galtefen.JSMS.Business.Model.ReportViews
{
    public class ViewDiscountedSales : XPLiteObject
    {
        public ViewDiscountedSales(Session s) : base(s) { }

        /// <summary>
        /// The key is a string rather than a number; XPO identifies loaded objects by it, so each
        /// row needs its own unique text id.
        /// </summary>
        [Key]
        public string Id { get; set; }

        #region Invoice data
        public int InvoiceId { get; set; }

        public string InvoiceNumber { get; set; }

        public int InvoiceDetailId { get; set; }
        #endregion

        #region Product Data
        public DateTime FulfilledDate { get; set; }

        public string StyleNumber { get; set; }

        public string Title { get; set; }
        #endregion

        #region Money problems
        public decimal ListPrice { get; set; }

        public decimal SalesPrice { get; set; }

        public decimal InvoiceSubTotal { get; set; }
        #endregion

        #region More stuff
        public string SoldBy { get; set; }

        public decimal DiscountPct { get; set; }

        public string PromoCode { get; set; }

        public int QtyItems { get; set; }

        public string PromoTitle { get; set; }

        public decimal SalesPriceForUnits { get; set; }
        #endregion
    }


    /// <summary>
    /// Bound to viewTaskDetailsToFix; Id is the single key column.
    /// </summary>
    [Persistent("viewTaskDetailsToFix")]
    public class RptTaskDetailsToFix : XPLiteObject
    {
        [Key]
        public int Id { get; set; }
        public int InventoryTaskId { get; set; }
        public bool IsRecent { get; set; }
        public int Rn { get; set; }

        public RptTaskDetailsToFix(Session s) : base(s) { }
    }

    /// <summary>
    /// Bound to viewElSalvadorSales by explicit name.
    /// </summary>
    [Persistent("viewElSalvadorSales")]
    public class RptElSalvadorSales : XPLiteObject
    {
        public RptElSalvadorSales(Session s) : base(s) { }

        [Key]
        public int Id { get; set; }

        public string InvoiceNumber { get; set; }


        public DateTime FulfilledDate { get; set; }


        public string FullName { get; set; }
        public string ClientId { get; set; }
        public string PhoneNum1 { get; set; }
        public string EMail { get; set; }

        public string StyleNumber { get; set; }
        public string Title { get; set; }
        public int Qty { get; set; }
        public decimal Total { get; set; }
        public string SoldBy { get; set; }

        /// <summary>
        /// Stored in the view's descrip column but exposed under the name PaymentType.
        /// </summary>
        [Persistent("descrip")]
        public string PaymentType { get; set; }

        public decimal UnitCost { get; set; }
        public decimal TotalCost { get; set; }
        public decimal ListPrice { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal Price { get; set; }


        public String SecondaryClientId { get; set; }

        public String PrimaryDocumentTypeCode { get; set; }

        public String SecondaryDocumentTypeCode { get; set; }

        public String CustomField1 { get; set; }

        public String CustomField2 { get; set; }

        public String CustomField3 { get; set; }
    }

    /// <summary>
    /// No Persistent attribute, so the source name is the class name; property names are lowercase
    /// and map to columns with the same spelling.
    /// </summary>
    public class RptWebOrderListView : XPLiteObject
    {
        public RptWebOrderListView(Session s) : base(s) { }

        [Key]
        public int id { get; set; }

        public string invoiceNumber { get; set; }
        public string customerName { get; set; }
        public DateTime createdTime { get; set; }

        public int invoiceType { get; set; }
        public string modifiedBy { get; set; }
        public string shippingMethod { get; set; }
        public bool hasShipped { get; set; }
        public string trackingNumber { get; set; }
        public DateTime fulfilledDate { get; set; }
        public decimal shippingAmount { get; set; }
        public decimal total { get; set; }
        public decimal tax { get; set; }
        public int state { get; set; }

        public bool importerrorlock { get; set; }
        public bool charged { get; set; }
        public bool readyForShipPickup { get; set; }
        public bool isPickup { get; set; }
    }

    /// <summary>
    /// These public string constants are compile-time values, so code that compares against them
    /// copies the literal at build time.
    /// </summary>
    public class RptIxmezoKPI : XPLiteObject
    {
        public const string MomentsGold = "Moments Gold";
        public const string MomentsBracelets = "Moments Bracelets & Necklaces";
        public const string Compose = "Compose";
        public const string LovePods = "Love Pods";
        public const string MomentsSilver = "Moments Silver and Other";
        public const string NecklaceConcepts = "Necklace Concepts";
        public const string LiquidSilver = "Liquid Silver";
        public const string Watches = "Watches";
        public const string Stories = "Stories";

        public RptIxmezoKPI(Session s) : base(s) { }

        /// <summary>
        /// Composite key of type RptIxmezoKPIKey, stored through its own persistent members.
        /// </summary>
        [Key]
        [Persistent]
        public RptIxmezoKPIKey key { get; set; }
        public decimal total { get; set; }
        public string name { get; set; }
        public int qty { get; set; }
        public DateTime fulfilledDate { get; set; }
        /// <summary>
        /// A reference to a User object, so XPO resolves the related user by the key held in the
        /// soldBy column.
        /// </summary>
        public User soldBy { get; set; }
    }

    /// <summary>
    /// Invoice list row bound to a source named after the class; shipDate and
    /// fiscalDocumentGenerationDate are nullable, unlike the other dates.
    /// </summary>
    public class RptInvoiceListView : XPLiteObject
    {
        public RptInvoiceListView(Session s) : base(s) { }

        [Key]
        public int id { get; set; }
        public string invoiceNumber { get; set; }
        public string invoiceReferenceNumber { get; set; }
        public string tempNumber { get; set; }
        public int invoiceType { get; set; }
        public int state { get; set; }
        public decimal subTotal { get; set; }
        public decimal shippingAmount { get; set; }
        public decimal tax { get; set; }
        public decimal total { get; set; }
        public string fullName { get; set; }
        public decimal paymentTotal { get; set; }
        public decimal balance { get; set; }
        public string modifiedBy { get; set; }
        public string createdBy { get; set; }
        public string soldBy { get; set; }
        public DateTime fulfilledDate { get; set; }
        public DateTime createdTime { get; set; }
        public DateTime modifiedTime { get; set; }
        public string shippingAddressName { get; set; }
        public string shippingAddress1 { get; set; }
        public DateTime? shipDate { get; set; }
        public bool fiscalDocumentGenerated { get; set; }
        public string fiscalDocumentNumber { get; set; }
        public DateTime? fiscalDocumentGenerationDate { get; set; }
        public string invoiceLookupCode { get; set; }
    }

    /// <summary>
    /// Uses public fields instead of properties; XPO persists public fields as columns the same
    /// way.
    /// </summary>
    public class RptParkedInvoice : XPLiteObject
    {
        [Key]
        public int id;
        public System.Guid gid;
        public System.DateTime createdTime;
        public System.DateTime modifiedTime;

        /// <summary>
        /// The type field reads from the INVOICETYPE column.
        /// </summary>
        [Persistent("INVOICETYPE")]
        public int type;
        public string parkedBy;
        public string customerName;
        public string invoiceNumber;
        public decimal total;
        public int state;
        public string parkedComments;
        public string className;
        public decimal balance;
        public decimal totalPayments;
        public int numPayments;

        public RptParkedInvoice(Session s) : base(s) { }
    }

    public class RptCCMethodSummary : XPLiteObject
    {
        public RptCCMethodSummary(Session s) : base(s) { }

        /// <summary>
        /// Composite key built from the four fields of the struct below.
        /// </summary>
        [Key]
        [Persistent]
        public key k { get; set; }

        public string CCType { get; set; }
        public DateTime pmtDate { get; set; }
        public int type { get; set; }
        public decimal amount { get; set; }
        public int creditCardType { get; set; }
        public int count { get; set; }

        /// <summary>
        /// Each key field maps by its Persistent name to the same column as the matching top-level
        /// property. As a result, pmtDate, creditCardType, type and CCType appear both in the key
        /// and as plain properties.
        /// </summary>
        public struct key
        {
            [Persistent("pmtDate")]
            public DateTime pmtDate;

            [Persistent("creditCardType")]
            public int creditCardType;

            [Persistent("type")]
            public int type;

            [Persistent("CCType")]
            public string ccType;
        }
    }

    public class RptSaleByEmployeeVendorDate : XPLiteObject
    {
        public RptSaleByEmployeeVendorDate(Session s) : base(s) { }

        /// <summary>
        /// The key combines vendor, sale date and employee name; total is the only other column.
        /// </summary>
        [Key]
        [Persistent]
        public RptKey key { get; set; }
        [Persistent]
        public decimal total { get; set; }

        /// <summary>
        /// Nested so RptSaleByVendorDate can reuse the same three-column key.
        /// </summary>
        public struct RptKey
        {
            [Persistent("vendorName")]
            public string vendorName { get; set; }

            [Persistent("saleDate")]
            public DateTime saleDate { get; set; }
            
            [Persistent("name")]
            public string name { get; set; }
        }
    }

    public class RptSaleByVendorDate : XPLiteObject
    {
        [Key]
        [Persistent]
        public RptSaleByEmployeeVendorDate.RptKey key;

        public decimal total{ get; set;}
        public int daysAgo{ get; set;}

        public RptSaleByVendorDate(Session s) : base(s) { }

        /// <summary>
        /// Empty overrides that don't call the base, so the inherited IEditableObject begin, end
        /// and cancel handling does nothing for this type.
        /// </summary>
        protected override void BeginEdit()
        {
        }

        protected override void EndEdit()
        {
        }

        protected override void CancelEdit()
        {
        }
    }
}
