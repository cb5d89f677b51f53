/*
 * Flat, non-persistent row for a payment-based invoice detail report. It holds the same invoice,
 * customer and authorization fields as the invoice detail row, without the risk level. It adds a
 * payment Amount, a foreign currency code, amount and exchange rate, and a FullPathName string. No
 * value is derived inside the class.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    [NonPersistent]
    public class RUAPaymentInvoiceDetailReportModel
    {
        public int Id { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime FulfilledDate { get; set; }
        public string Type { get; set; }
        public string State { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Total { get; set; }
        public string CustomerName { get; set; }
        public string CustomerIdentification { get; set; }
        public string CustomerAddress { get; set; }
        public string CreatedBy { get; set; }
        public string ControlNumber { get; set; }
        public string AuthorizationNumber { get; set; }
        public string PaymentType { get; set; }
        /// <summary>
        /// The three foreign currency fields are stored side by side, and nothing here converts
        /// between them or derives Amount from them.
        /// </summary>
        public string ForeignCurrencyCode { get; set; }
        public decimal ForeignCurrencyAmount { get; set; }
        public decimal ForeignCurrencyExchangeRate { get; set; }
        public decimal Amount { get; set; }

        public string FullPathName {
            get;
            set;
        }

        public string AffectedInvoices {
            get;
            set;
        }
    }
}
