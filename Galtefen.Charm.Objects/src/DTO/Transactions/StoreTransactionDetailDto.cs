/*
 * Represents one line of a store transaction: the product, serial number or gift certificate
 * involved, quantity and back-order count, list, actual and suggested prices, cost, two taxes,
 * discount, total, and the locations used. Several nullable int MasterId fields point to other
 * rows, such as another transaction detail, a kit product detail, a credit log entry and a fee
 * payment. Commission splits and applied promotions are carried as child collections.
 */
using Galtefen.Charm.Objects.Equ;
using static Galtefen.Charm.Objects.Invoices.InvoiceDetail;
using Galtefen.Charm.Objects.Specs;
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Dto.Transactions
{
    public class StoreTransactionDetailDto : MemberwiseEquatable<StoreTransactionDetailDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public Guid Gid { get; set; }

        public int QtyBackOrdered { get; set; }

        public bool Taxable { get; set; }

        public bool Taxable2 { get; set; }

        public int? ReturnTypeMasterId { get; set; }

        /// <summary>
        /// WidgetType, DiscountType and TransactionDetailType are nested InvoiceDetail enums,
        /// reachable without qualification through the using static directive.
        /// </summary>
        public InvoiceDetailWidgetType WidgetType { get; set; }

        public string Descrip { get; set; }

        public decimal ListPrice { get; set; }

        public decimal Price { get; set; }

        public decimal Cost { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal SecondaryTaxAmount { get; set; }

        public int Qty { get; set; }

        public decimal? SuggestedRetail { get; set; }

        public int? ReserveLocationMasterId { get; set; }

        public int? LocationMasterId { get; set; }

        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// DiscountAmount and DiscountPercent are both stored, and DiscountType records which kind
        /// applies; the class does not compute either one from the other.
        /// </summary>
        public decimal DiscountPercent { get; set; }

        public InvoiceDetailDiscountType DiscountType { get; set; }

        public InvoiceDetailType TransactionDetailType { get; set; }

        public int? RefKitProductDetailMasterId { get; set; }

        /// <summary>
        /// A stored figure; this class does not recompute it from Price, Qty, DiscountAmount or the
        /// tax amounts.
        /// </summary>
        public decimal Total { get; set; }

        public int? CreditLogMasterId { get; set; }

        /// <summary>
        /// A plain int, unlike the enum-typed fields nearby.
        /// </summary>
        public int GiftCertificateType { get; set; }

        public bool GiftCertificateCreditApplied { get; set; }

        public string GiftCertificateCreditApprovalCode { get; set; }

        public string GiftCertificateCreditApprovalMessage { get; set; }

        public string GiftCertificateCreditApprovalTransactionCode { get; set; }

        /// <summary>
        /// Held as a string, not a decimal, so it must be parsed before any arithmetic.
        /// </summary>
        public string GiftCertificateCreditApprovalRemainingBalance { get; set; }

        public int? ProductMasterId { get; set; }

        public int? ProductSerialNumberMasterId { get; set; }

        public int? RefTransactionDetailMasterId { get; set; }

        public string GiftCertificateNumber { get; set; }

        public int? GiftCertificateMasterId { get; set; }

        //Navigation Properties

        public IEnumerable<StoreTransactionDetailCommissionDto> Commission { get; set; }

        public IEnumerable<StoreTransactionDetailPromotionDto> Promotions { get; set; }

        //Navigation Properties

        public int? RefFeeTransactionPaymentMasterId { get; set; }

        public int? ModifiedByMasterId { get; set; }

        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public DateTime? CreatedTime { get; set; }

        public string Comments { get; set; }

        /// <summary>
        /// Nullable, so null (no adjustment set) is distinct from an adjustment of zero.
        /// </summary>
        public decimal? UnitTaxAdjustment { get; set; }

        public decimal? UnitSecondaryTaxAdjustment { get; set; }

        public string ReferencedProductStyleNumber { get; set; }

        public string ReferencedProductEan { get; set; }

        public string ReferencedProductDescription { get; set; }

        /// <summary>
        /// The referenced product's style number, EAN, description and Gid are stored on the line
        /// itself, apart from ProductMasterId.
        /// </summary>
        public Guid? ReferencedProductGid { get; set; }

    }
}
