/*
 * Holds the data for a store receipt: invoice flags, store and customer header, totals, fiscal and
 * control-code data, line items, payments split by kind, return references, reference currency
 * figures, tax texts and customer policies. Values are stored as given. The only logic is
 * ToRefCur, which converts a local amount using ReferenceCurrencyRate, or returns it unchanged
 * when the rate is 0. The constructor gives every list an empty instance. Many money fields pair
 * with a _refcur twin that the caller fills alongside them.
 */
using DotLiquid;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    /// <summary>
    /// LiquidType("*") exposes every property here to DotLiquid templates, so renaming one changes
    /// what templates can read.
    /// </summary>
    [LiquidType("*")]
    public class RDStoreReceipt
    {
        public int InvoiceId { get; set; }

        /// <summary>
        /// These flags are independent settable values; nothing here stops IsReturn and IsVoided,
        /// for example, from both being true.
        /// </summary>
        public bool IsVoided { get; set; }

        public bool IsGiftReceipt { get; set; }

        public bool IsGiftCardPurchase { get; set; }

        public bool IsReturn { get; set; }

        public bool IsVoucher { get; set; }

        //Shared
        public string StoreName { get; set; }
        public string StoreAddress1 { get; set; }
        public string StoreFullCityStateZip { get; set; }
        public string StorePhoneNumber { get; set; }

        //Store
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Prefix, suffix and base are stored apart from InvoiceNumber; nothing in this class joins
        /// them or checks that they match it.
        /// </summary>
        public string InvoiceNumberPrefix { get; set; }
        public string InvoiceNumberSuffix { get; set; }
        public string InvoiceNumberBase { get; set; }
        public string Clerk { get; set; }
        public string CustomerFullName { get; set; }
        public string CustomerAddress1 { get; set; }
        public string CustomerAddress2 { get; set; }
        public string CustomerFullCityStateZip { get; set; }
        public string CustomerPhoneNumber { get; set; }
        public string CustomerEmail { get; set; }
        /// <summary>
        /// Each amount and its _refcur twin are set separately. The setters do not call ToRefCur,
        /// so a caller that changes SubTotal must also update SubTotal_refcur.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal SubTotal_refcur { get; set; }
        public decimal Shipping { get; set; }
        public decimal Shipping_refcur { get; set; }
        public decimal Tax { get; set; }
        public decimal Tax_refcur { get; set; }
        public decimal SecondaryTax { get; set; }
        public decimal SecondaryTax_refcur { get; set; }
        public decimal Balance { get; set; }
        public decimal Balance_refcur { get; set; }
        public string CurrentPaymentType { get; set; }
        public decimal Total { get; set; }
        public decimal Total_refcur { get; set; }


        /// <summary>
        /// The fiscal document fields stay null unless the caller sets them; the generation date is
        /// nullable for that reason.
        /// </summary>
        public string FiscalDocumentNumber { get; set; }

        public string FiscalDocumentNumberConcatenated { get; set; }

        public string FiscalDocumentObjectId { get; set; }

        public string FiscalDocumentBarCodeData { get; set; }

        public DateTime? FiscalDocumentGenerationDate { get; set; }

        public string ControlCode { get; set; }

        public string AuthorizationNumber { get; set; }

        public string QrCodeData { get; set; }

        public string ControlCodeNitEmisor { get; set; }

        public DateTime? ControlCodeLimitDate { get; set; }

        //Header
        public System.Drawing.Image Signature { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so if it is never set it holds DateTime.MinValue rather than
        /// null. The same holds for InvoiceDate, RequestShipDate and RefInvoiceDate.
        /// </summary>
        public DateTime TransactionDate { get; set; }

        //Order Header
        public DateTime InvoiceDate { get; set; }
        public string OrderNumber { get; set; }
        public string CustomerPONumber { get; set; }
        public string CustomerCompanyName { get; set; }
        public string ShippingMethod { get; set; }
        public DateTime RequestShipDate { get; set; }
        public decimal Freight { get; set; }
        public decimal creditApplied { get; set; }


        //Detail
        public List<RDInvoiceDetail> InvoiceDetails { get; set; }

        ////Shipping to 
        public string ShippingName { get; set; }
        public string ShippingAddress1 { get; set; }
        public string ShippingAddress2 { get; set; }
        public string ShippingFullCityStateZip { get; set; }
        public string ShippingPhoneNumber { get; set; }

        //Remit To
        public string PaymentTerms { get; set; }

        //Payments Section
        public decimal CurrentPaymentAmount { get; set; }
        /// <summary>
        /// CientId and ClientId are separate properties; setting one leaves the other as it was, so
        /// a template must read the one the caller filled.
        /// </summary>
        public string CientId { get; set; }

        public string ClientNationality { get; set; }

        public string ClientId { get; set; }

        public string SecondaryClientId { get; set; }

        public string Notes { get; set; }

        public bool hasShipped { get; set; }

        public string state { get; set; }

        /// <summary>
        /// Stored as given, not summed from the payment lists below.
        /// </summary>
        public decimal PaymentsTotal { get; set; }

        /// <summary>
        /// Each list starts empty; adding an entry to one list does not add it to AllPayments or to
        /// any other list.
        /// </summary>
        public List<RDPreviousPayments> PreviousPayments { get; set; }

        public List<RDCashPayment> CashPayments { get; set; }
        public List<RDCheckPayment> CheckPayments { get; set; }
        public List<RDVoucherPayment> VoucherPayments { get; set; }
        public List<RDCreditPayment> CreditPayments { get; set; }
        public List<RDDebitPayment> DebitPayments { get; set; }
        public List<RDGiftCardPayment> GiftCardPayments { get; set; }
        public List<RDOtherPayment> OtherPayments { get; set; }
        public List<RDStoreCreditPayment> StoreCreditPayments { get; set; }
        /// <summary>
        /// Of the payment types above, only RDCashPayment and RDCreditPayment derive from
        /// RDPaymentInfo, so only they can also be placed in this list.
        /// </summary>
        public List<RDPaymentInfo> AllPayments { get; set; }
        public List<RDStoreCredit> StoreCreditInformation { get; set; }
        public List<RDLayaway> LayawayInformation { get; set; }

        //Reference ot Return
        public string RefInvoiceClass { get; set; }
        public string RefInvoiceClassCode { get; set; }
        public string RefInvoiceNumber { get; set; }
        public DateTime RefInvoiceDate { get; set; }


        //Ecommerce orders (pick and collect)
        public string InvoiceReferenceNumber { get; set; }

        public string InvoiceLookupCode { get; set; }


        //Multicurrency
        public string ReferenceCurrencyCode { get; set; }
        /// <summary>
        /// A rate of 0, the default, makes ToRefCur return amounts unchanged; any other value is
        /// handed to the exchange-rate helper.
        /// </summary>
        public decimal ReferenceCurrencyRate { get; set; }

        /// <summary>
        /// The caller prepares these amount-in-words strings; nothing here turns Total or
        /// Total_refcur into text.
        /// </summary>
        public string TotalAsText { get; set; }
        public string TotalDollarAmountAsText { get; set; }
        public string TotalCentsAsText { get; set; }
        public string TotalAsText_refcur { get; set; }
        public string TotalDollarAmountAsText_refcur { get; set; }
        public string TotalCentsAsText_refcur { get; set; }

        ////Return Print
        public string ClassCode { get; set; }
        public string ClassName { get; set; }
        public string ClassReceiptText { get; set; }
        public string ClassReceiptCode { get; set; }
        public string ClassReceiptData1 { get; set; }
        public string ClassReceiptData2 { get; set; }

        public string CustomField1Value { get; set; }
        public string CustomField2Value { get; set; }
        public string CustomField3Value { get; set; }

        ////default type text for Tax Info
        public string TypeText1 { get; set; }
        public string TypeText2 { get; set; }
        public string TypeText3 { get; set; }
        public string TypeText4 { get; set; }
        public string TypeText5 { get; set; }
        public string TypeText6 { get; set; }

        /// <summary>
        /// A parallel set of six strings to TypeText1 through TypeText6; nothing here falls back
        /// from a TypeText to its default.
        /// </summary>
        public string DefaultTypeText1 { get; set; }
        public string DefaultTypeText2 { get; set; }
        public string DefaultTypeText3 { get; set; }
        public string DefaultTypeText4 { get; set; }
        public string DefaultTypeText5 { get; set; }
        public string DefaultTypeText6 { get; set; }

        ////TOTALS PAYMENTS
        public decimal TotalCashPayments { get; set; }
        /// <summary>
        /// Only cash, check, credit and other payments have totals here, in local and _refcur
        /// forms; they are stored values, not sums of the lists.
        /// </summary>
        public decimal TotalCheckPayments { get; set; }
        public decimal TotalCreditPayments { get; set; }
        public decimal TotalOtherPayments { get; set; }
        public decimal TotalCashPayments_refcur { get; set; }
        public decimal TotalCheckPayments_refcur { get; set; }
        public decimal TotalCreditPayments_refcur { get; set; }
        public decimal TotalOtherPayments_refcur { get; set; }

        //tax info
        public decimal TaxRate1 { get; set; }
        public decimal TaxRate2 { get; set; }
        public string TaxTableDescription { get; set; }


        //credit Notes
        public List<RDCreditNotePayment> CreditNotePayments { get; set; }


        //Themes
        public List<RDCustomerPolicy> CustomerPolicies { get; set; }

        /// <summary>
        /// Returns the amount unchanged when ReferenceCurrencyRate is 0, which is the case for a
        /// receipt whose rate was never set; for example, a rate of 0 and an amount of 25.00 gives
        /// 25.00. Any nonzero rate, including a negative one, goes to
        /// ForeignCurrencyPaymentExchangeRate.ConvertLocalToForegin.
        /// </summary>
        public decimal ToRefCur(decimal amount)
        {
            if (this.ReferenceCurrencyRate != 0)
            {
                return ForeignCurrencyPaymentExchangeRate.ConvertLocalToForegin(amount, this.ReferenceCurrencyRate);
            }
            else
            {
                return amount;
            }
        }








        /// <summary>
        /// Gives each of the fifteen list properties an empty list, so code that reads any of them
        /// before it is filled gets no items instead of null.
        /// </summary>
        public RDStoreReceipt()
        {
            CashPayments = new List<RDCashPayment>();
            CheckPayments = new List<RDCheckPayment>();
            VoucherPayments = new List<RDVoucherPayment>();
            CreditNotePayments = new List<RDCreditNotePayment>();
            InvoiceDetails = new List<RDInvoiceDetail>();
            PreviousPayments = new List<RDPreviousPayments>();
            CreditPayments = new List<RDCreditPayment>();
            DebitPayments = new List<RDDebitPayment>();
            GiftCardPayments = new List<RDGiftCardPayment>();
            OtherPayments = new List<RDOtherPayment>();
            StoreCreditPayments = new List<RDStoreCreditPayment>();
            StoreCreditInformation = new List<RDStoreCredit>();
            LayawayInformation = new List<RDLayaway>();
            AllPayments = new List<RDPaymentInfo>();
            CustomerPolicies = new List<RDCustomerPolicy>();
        }
    }
}
