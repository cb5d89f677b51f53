using System.Collections.Generic;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner.Models
{
    /// <summary>
    /// One payment as the receipt templates show it: its type and method, amount, tender type,
    /// the amount tendered and change due (in the payment's currency and converted to local money)
    /// and its foreign currency.
    /// </summary>
    public class RDPaymentInfo
    {
        public InvoicePayment.InvoicePaymentType PaymentType { get; set; }
        public InvoicePayment.InvoicePaymentMethodType PaymentMethodType { get; set; }
        public decimal Amount { get; set; }
        public string OtherPaymentDescription { get; set; }
        public string TenderTypeCode { get; set; }
        public string TenderTypeFullName { get; set; }
        public string TenderTypeTitle { get; set; }
        public decimal AmountTendered { get; set; }
        public decimal ChangeDue { get; set; }
        public decimal LocalAmountTendered { get; set; }
        public decimal LocalChangeDue { get; set; }
        public bool ForeignCurrency { get; set; }
        public string ForeignCurrencyCode { get; set; }
        public decimal ForeignCurrencyAmount { get; set; }
        public decimal ExchangeRate { get; set; }

        public RDPaymentInfo() { }

        /// <summary>Copies the payment; a payment without a method counts as "other".</summary>
        public RDPaymentInfo(InvoicePayment p)
        {
            PaymentType = p.type;
            PaymentMethodType = p.method ?? InvoicePayment.InvoicePaymentMethodType.other;
            Amount = p.amount;
            OtherPaymentDescription = p.otherType?.description;
            TenderTypeCode = p.TenderType?.Code;
            TenderTypeFullName = p.TenderType?.FullPathName;
            TenderTypeTitle = p.TenderType?.Title;
            AmountTendered = p.cpAmountTendered;
            ChangeDue = p.cpChangeDue;
            ForeignCurrency = p.ForeignCurrency;
            ForeignCurrencyCode = p.ForeignCurrencyCode;
            ForeignCurrencyAmount = p.ForeignCurrencyAmount;
            ExchangeRate = p.ForeignCurrencyExchangeRate;
        }
    }

    /// <summary>
    /// The data of a payment receipt: the invoice's number and the payment (one entry).
    /// </summary>
    public class RDPaymentReceipt
    {
        public string RDInvoiceNumber { get; set; }
        public List<RDPaymentInfo> PaymentInfo { get; set; } = new List<RDPaymentInfo>();
    }
}
