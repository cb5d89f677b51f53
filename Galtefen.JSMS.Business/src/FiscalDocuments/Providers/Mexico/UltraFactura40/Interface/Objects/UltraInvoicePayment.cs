/*
 * Holds one payment on an invoice: amount, tender and method codes, card, cash, gift certificate
 * and foreign currency details, posting and void flags, and audit fields. It is a plain property
 * bag with no checks, so cpAmountTendered, cpChangeDue and amount are not kept consistent here.
 */
using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects
{
    public class UltraInvoicePayment
    {
        public int id { get; set; }
        public Decimal amount { get; set; }
        public String createdBy { get; set; }
        public DateTime createdTime { get; set; }
        public String modifiedBy { get; set; }
        public DateTime modifiedTime { get; set; }
        public Boolean posted { get; set; }
        /// <summary>
        /// A plain DateTime, so an unset value reads DateTime.MinValue rather than null.
        /// </summary>
        public DateTime postedDate { get; set; }
        public String type { get; set; }
        public String methodId { get; set; }
        public String methodDesc { get; set; }
        public String creditCardType { get; set; }
        public String ccpApprovalCode { get; set; }
        public Decimal cpAmountTendered { get; set; }
        public Decimal cpChangeDue { get; set; }
        public String otherType { get; set; }
        public String giftCertificateTypeId { get; set; }
        public String giftCertificateNumber { get; set; }
        /// <summary>
        /// Held as a string, not a Decimal, so any arithmetic needs parsing first.
        /// </summary>
        public String giftCertificatePaymentRemainingBalance { get; set; }
        public Boolean foreignCurrency { get; set; }
        public String foreignCurrencyCode { get; set; }
        public Decimal foreignCurrencyAmount { get; set; }
        public Decimal foreignCurrencyExchangeRate { get; set; }
        public String tenderTypeCode { get; set; }
        public String tenderTypeFiscalCode { get; set; }
        public String tenderTypeTitle { get; set; }
        public String fullPathName { get; set; }
        public Boolean isVoided { get; set; }
        /// <summary>
        /// Nullable, so null means the flag was never set, distinct from false.
        /// </summary>
        public Nullable<Boolean> IsReportedToUltraAsLW { get; set; }
        public Nullable<int> refInvoicePaymentId { get; set; }
    }
}
