/*
 * Carries a full store transaction tagged as a ReplicatedEntity of type Transaction with
 * CanValidate set, keyed by both MasterId and Gid. Related records are held as int? MasterId
 * references, while details, payments, log entries and addresses travel nested as collections.
 * Amounts are decimals, and state is expressed through Invoice enums, flags and paired timestamps
 * for external-system, fiscal and store-to-store processing. Nullable annotations are on for this
 * file, so each string? marks a value that may be absent.
 */
#nullable enable
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Invoices;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Transactions;
using Galtefen.Charm.Objects.Specs.System;
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Dto.Transactions
{
    [ReplicatedEntity(ReplicatedEntityType.Transaction, 50, CanValidate = true)]
	public class StoreTransactionDto : MemberwiseEquatable<StoreTransactionDto>, IIdentifiedByGid, IIdentifiedByMasterId
	{
		public int MasterId { get; set; }
        public string? Rev { get; set; }
        public Guid Gid { get; set; }
        public int? CustomerMasterId { get; set; }
		public int? SoldByMasterId { get; set; }
        public int? ShippingCarrierMasterId { get; set; }
        public int? ShippingMethodMasterId { get; set; }
        public int? InvoiceReceiptImageMasterId { get; set; }
        public int? TaxTableMasterId { get; set; }
        public int? PriceLevelMasterId { get; set; }
        public int? OrderMasterId { get; set; }
        public int? TransactionClassMasterId { get; set; }
        /// <summary>
        /// Each nested collection may be null as well as empty, so a consumer has to handle both
        /// before enumerating.
        /// </summary>
        public IEnumerable<StoreTransactionDetailDto>? Details { get; set; } //CompletelyCached: ignore
        public IEnumerable<StoreTransactionPaymentDto>? Payments { get; set; } //CompletelyCached: ignore
        public IEnumerable<StoreTransactionLogDto>? LogEntries { get; set; } //CompletelyCached: ignore
        public IEnumerable<StoreTransactionAddressDto>? Addresses { get; set; } //CompletelyCached: ignore
        public Invoice.InvoiceType InvoiceType { get; set; }
		public Invoice.InvoiceState State { get; set; }
		/// <summary>
		/// PreviousState is nullable while State is not, so only the former can be absent.
		/// </summary>
		public Invoice.InvoiceState? PreviousState { get; set; }
        public Invoice.InvoiceSource Source { get; set; }
        public TransactionTaxCalculationMethod? TaxCalculationMethod { get; set; }
        public string? ParkedComments { get; set; }
        public DateTime? FulfilledDate { get; set; }
		public bool ItemsHaveBeenReturned { get; set; }
        public bool HasShipped { get; set; }
        public bool IsShipping { get; set; }
        public bool IsPickup { get; set; }
        /// <summary>
        /// ImportErrorLock is a plain flag; nothing here reads it to block changes to other fields.
        /// </summary>
        public bool ImportErrorLock { get; set; }
        public string? TrackingNumber { get; set; }
		public string? InvoiceNumber { get; set; }
		/// <summary>
		/// Amounts are decimal, and none is derived from another here; Subtotal, Tax,
		/// ShippingAmount and Total are stored as given, so no sum is checked against Total by this
		/// type.
		/// </summary>
		public decimal ShippingAmount { get; set; }
        public decimal TaxableSubTotal { get; set; }
        public decimal SecondaryTaxTotal { get; set; }
        public string? InvoiceReferenceNumber { get; set; }
		public bool FinalNumberAssigned { get; set; }
        public string? TempNumber { get; set; }
        /// <summary>
        /// Each external-system flag or status has its own nullable timestamp; the pairs are not
        /// linked, so a true flag with a null date can be represented.
        /// </summary>
        public bool SentToExternalSystem { get; set; }
        public DateTime? SentToExternalSystemDate { get; set; }
        public int? ExternalSystemStatus { get; set; }
        public DateTime? ExternalSystemStatusDate { get; set; }
        public bool ProcessedByExternalSystem { get; set; }
        public DateTime? ProcessedByExternalSystemDate { get; set; }
        public string? ReferenceCurrency { get; set; }
        /// <summary>
        /// ReferenceCurrencyRate defaults to 0, and decimal division by 0 throws, so a consumer
        /// dividing by it has to guard that case.
        /// </summary>
        public decimal ReferenceCurrencyRate { get; set; }
        public bool ReceiptPrinted { get; set; }
		public string? InvoiceLookupCode { get; set; }
        public bool IsVoided { get; set; }
        /// <summary>
        /// IsReadOnly is bool?, so null is a separate state from false.
        /// </summary>
        public bool? IsReadOnly { get; set; }
        public decimal Subtotal { get; set; }
		public decimal Total { get; set; }
		public decimal Tax { get; set; }
        public bool Taxable { get; set; }
        public bool TaxTableOverride { get; set; }
        public string? CustomField1 { get; set; }
        public string? CustomField2 { get; set; }
        public string? CustomField3 { get; set; }
        public bool FiscalDocumentGenerated { get; set; }
        public string? FiscalDocumentNumber { get; set; }
        public DateTime? FiscalDocumentGenerationDate { get; set; }
        public bool? IsFiscalRequired { get; set; }
        public string? FiscalDocumentObjectId { get; set; }
        public string? FiscalDocumentNumberConcatenated { get; set; }
        public string? FiscalDocumentBarCodeData { get; set; }
        public string? TransactionNumberPrefix { get; set; }
        public string? TransactionNumberBase { get; set; }
        public string? TransactionNumberSuffix { get; set; }
        public string? ControlNumberNitEmisor { get; set; }
        public DateTime? ControlNumberLimitDate { get; set; }
        public bool IsReportedToMall { get; set; }
        public string? ControlNumber { get; set; }
        public string? AuthorizationNumber { get; set; }
        /// <summary>
        /// S2s is the flag, with S2sSource, S2SRecvDateTime and S2SRev beside it; their casing
        /// differs, so anything matching these properties by name must use each spelling exactly.
        /// </summary>
        public bool S2s { get; set; }
        public string? S2sSource { get; set; }
        public DateTime? S2SRecvDateTime { get; set; }
        public string? S2SRev { get; set; }
        public string? QrCodeData { get; set; }
        public string? RefOtherStoreInvoiceNumber { get; set; }
        public bool IsOtherStoreReturn { get; set; }
        public Specs.Store.Compliance.ComplianceCheckResult? ComplianceCheckResult { get; set; }
        public bool HasReferencingPayments { get; set; }
        public bool ReferencingPaymentsNotAllowed { get; set; }
        public int? ModifiedByMasterId { get; set; }
        public int? CreatedByMasterId { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public DateTime? CreatedTime { get; set; }
        public string? Comments { get; set; }
        /// <summary>
        /// ReferencedCustomerGid is a Guid link held alongside the int? CustomerMasterId, so a
        /// customer can be referenced either way.
        /// </summary>
        public Guid? ReferencedCustomerGid { get; set; }
    }
}
