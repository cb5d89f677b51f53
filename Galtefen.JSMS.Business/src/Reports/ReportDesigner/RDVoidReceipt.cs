/*
 * Holds the data for a void receipt: header, totals, line items, payments and tax texts like
 * RDStoreReceipt, but in one currency only. It has no _refcur amounts, no rate and no ToRefCur. It
 * also has no voucher, credit-note or combined payment lists, no fiscal fields and no customer
 * policies. Values are stored as given, and the constructor gives every list an empty instance.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDVoidReceipt
    {
        //Shared
        public string StoreName { get; set; }
        public string StoreAddress1 { get; set; }
        public string StoreFullCityStateZip { get; set; }
        public string StorePhoneNumber { get; set; }

        //Store
        public string InvoiceNumber { get; set; }
        public string Clerk { get; set; }
        public string CustomerFullName { get; set; }
        public string CustomerAddress1 { get; set; }
        public string CustomerFullCityStateZip { get; set; }
        public string CustomerPhoneNumber { get; set; }
        /// <summary>
        /// Amounts are stored as set; nothing here checks that Total matches SubTotal, Shipping and
        /// Tax.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal Shipping { get; set; }
        public decimal Tax { get; set; }
        public decimal Balance { get; set; }
        public string CurrentPaymentType { get; set; }
        public decimal Total { get; set; }

        //Header
        public System.Drawing.Image Signature { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads DateTime.MinValue; InvoiceDate and RequestShipDate
        /// behave the same way.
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
        /// <summary>
        /// Holds a single shipping address line, whereas RDStoreReceipt also has ShippingAddress2.
        /// </summary>
        public string ShippingAddress1 { get; set; }
        public string ShippingFullCityStateZip { get; set; }
        public string ShippingPhoneNumber { get; set; }

        //Remit To
        public string PaymentTerms { get; set; }

        //Payments Section
        public decimal CurrentPaymentAmount { get; set; }
        /// <summary>
        /// Only CientId is present here; there is no ClientId or SecondaryClientId as on
        /// RDStoreReceipt.
        /// </summary>
        public string CientId { get; set; }
        public List<RDPreviousPayments> PreviousPayments { get; set; }
        /// <summary>
        /// These lists reuse the store receipt's payment types, including their _refcur fields,
        /// although this class itself carries no reference rate.
        /// </summary>
        public List<RDCashPayment> CashPayments { get; set; }
        public List<RDCheckPayment> CheckPayments { get; set; }
        public List<RDCreditPayment> CreditPayments { get; set; }
        public List<RDDebitPayment> DebitPayments { get; set; }
        public List<RDGiftCardPayment> GiftCardPayments { get; set; }
        public List<RDOtherPayment> OtherPayments { get; set; }
        public List<RDStoreCreditPayment> StoreCreditPayments { get; set; }
        public List<RDStoreCredit> StoreCreditInformation { get; set; }
        public List<RDLayaway> LayawayInformation { get; set; }


        ////Return Print
        public string ClassCode { get; set; }
        public string ClassName { get; set; }
        public string ClassReceiptText { get; set; }
        public string ClassReceiptCode { get; set; }
        public string ClassReceiptData1 { get; set; }
        public string ClassReceiptData2 { get; set; }

        ////default type text for Tax Info
        public string TypeText1 { get; set; }
        public string TypeText2 { get; set; }
        public string TypeText3 { get; set; }
        public string TypeText4 { get; set; }
        public string TypeText5 { get; set; }
        public string TypeText6 { get; set; }

        /// <summary>
        /// The same two sets of six tax-info strings as RDStoreReceipt, with no fallback logic
        /// between them.
        /// </summary>
        public string DefaultTypeText1 { get; set; }
        public string DefaultTypeText2 { get; set; }
        public string DefaultTypeText3 { get; set; }
        public string DefaultTypeText4 { get; set; }
        public string DefaultTypeText5 { get; set; }
        public string DefaultTypeText6 { get; set; }


        /// <summary>
        /// Gives each of the eleven list properties an empty list, so code can iterate them before
        /// any items are added.
        /// </summary>
        public RDVoidReceipt()
        {
            CashPayments = new List<RDCashPayment>();
            CheckPayments = new List<RDCheckPayment>();
            InvoiceDetails = new List<RDInvoiceDetail>();
            PreviousPayments = new List<RDPreviousPayments>();
            CreditPayments = new List<RDCreditPayment>();
            DebitPayments = new List<RDDebitPayment>();
            GiftCardPayments = new List<RDGiftCardPayment>();
            OtherPayments = new List<RDOtherPayment>();
            StoreCreditPayments = new List<RDStoreCreditPayment>();
            StoreCreditInformation = new List<RDStoreCredit>();
            LayawayInformation = new List<RDLayaway>();
        }
    }
}
