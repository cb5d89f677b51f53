/*
 * Carries one payment on a transaction, keyed by MasterId and Gid and nested in
 * StoreTransactionDto.Payments. It groups Ccp-prefixed card fields, Cp-prefixed tendering fields,
 * gift certificate results, gateway and void data, foreign currency, layaway fiscal data and fees.
 * Links to other records are int? MasterId fields.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Global;
using Galtefen.Charm.Objects.Invoices;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Transactions;
using System;

namespace Galtefen.Charm.Objects.Dto.Transactions
{
    public class StoreTransactionPaymentDto : MemberwiseEquatable<StoreTransactionPaymentDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
		public Guid Gid { get; set; }
        public int? CustomerCreditLogMasterId { get; set; } //CompletelyCached: ignore
		public int? GiftCertificateMasterId { get; set; } //CompletelyCached: ignore		
		/// <summary>
		/// No relation among Amount, ForeignCurrencyAmount and ForeignCurrencyExchangeRate is
		/// computed or checked here.
		/// </summary>
		public bool ForeignCurrency { get; set; }
		public string? ForeignCurrencyCode { get; set; }
		public decimal ForeignCurrencyAmount { get; set; }
		public decimal ForeignCurrencyExchangeRate { get; set; }
		public bool Posted { get; set; }
		public bool IsVoided { get; set; }
		public bool SigCaptured { get; set; }
		public bool Processed { get; set; }
		public int? OtherPaymentTypeMasterId { get; set; } //CompletelyCached: ignore
		public InvoicePayment.InvoicePaymentType Type { get; set; }
		public InvoicePayment.InvoicePaymentMethodType? Method { get; set; }
		public CreditCardType CreditCardType { get; set; }
		public string? CcpProcessorTransactionId { get; set; }
		public string? CcpApprovalCode { get; set; }
		public bool CcpSwiped { get; set; }
		public string? CcpCreditCardNumberMasked { get; set; }
		public string? CcpProcessorResponseData { get; set; }
		/// <summary>
		/// CpAmountTendered and CpChangeDue are stored values, not derived from Amount here.
		/// </summary>
		public decimal CpAmountTendered { get; set; }
		public decimal CpChangeDue { get; set; }
        public decimal Amount { get; set; }
        public DateTime? PostedDate { get; set; }
		public int GiftCertificateType { get; set; }
		public string? GiftCertificateNumber { get; set; }
		public string? GiftCertificatePin { get; set; }
		public string? GiftCertificatePaymentApprovalCode { get; set; }
		public string? GiftCertificatePaymentTransactionCode { get; set; }
		/// <summary>
		/// The remaining balance is a string, not a decimal, so arithmetic on it needs parsing
		/// first, and parsing fails on text that is not a number.
		/// </summary>
		public string? GiftCertificatePaymentRemainingBalance { get; set; }
		public string? GiftCertificatePaymentApprovalMessage { get; set; }
		public string? PaymentCategory { get; set; }
		public int? ProcessingGateway { get; set; }
		public DateTime? GatewayProcessDateTime { get; set; }
		public bool GatewayVoided { get; set; }
		public DateTime? GatewayVoidedDateTime { get; set; }
		public string? GatewayVoidedCode { get; set; }
		public string? GatewayVoidRawResults { get; set; }
		public string? CheckNumber { get; set; }
		public string? BankName { get; set; }
		public int? TenderTypeMasterId { get; set; }
		public int? RefInvoiceMasterId { get; set; }
		public string? FiscalIdLayaway { get; set; }
		public DateTime? FiscalIdLayawayGenDate { get; set; }
		public string? FiscalDocumentNumberLayaway { get; set; }
		public bool IsReportedToMallAsLW { get; set; }
		public string? ControlNumberAsLW { get; set; }
		public bool? IsReportedToExtSystemAsLW { get; set; }
		public int? LinkedPaymentMasterId { get; set; } //CompletelyCached: ignore
        /// <summary>
        /// LinkedPaymentRefType is a nullable enum beside LinkedPaymentMasterId; nothing here
        /// requires both to be set together.
        /// </summary>
        public StoreTransactionLinkedPaymentTypes? LinkedPaymentRefType { get; set; }
		public bool HasFee { get; set; }
		/// <summary>
		/// The fee values are nullable decimals beside HasFee; none is computed from another here,
		/// so FeeAmount is not derived from FeeCoefficient.
		/// </summary>
		public decimal? FeeCoefficient { get; set; }
		public decimal? FeeAmount { get; set; }
		public decimal? FeeAmountWithTax { get; set; }
        public int NumInstallmentMonths { get; set; }
		public int? ModifiedByMasterId { get; set; }
		public int? CreatedByMasterId { get; set; }
		public DateTime? ModifiedTime { get; set; }
		public DateTime? CreatedTime { get; set; }
		public string? Comments { get; set; }

		/// <summary>
		/// These tender type strings sit beside TenderTypeMasterId; the last is spelled
		/// ReferencesTenderTypeFullPath, so any lookup by name must use that exact spelling.
		/// </summary>
		public string? ReferencedTenderTypeCode { get; set; }
		public string? ReferencedTenderTypeFiscalCode { get; set; }
		public string? ReferencedTenderTypeTitle { get; set; }
		public string? ReferencesTenderTypeFullPath { get; set; }
	}
}
