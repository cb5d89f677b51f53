/*
 * Flat, non-persistent row for an invoice detail report: invoice number, fulfilment date, type,
 * state, subtotal and total, customer name, identification, address and numeric risk level,
 * creator, payment type, control and authorization numbers. The class has no behaviour of its own.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    [NonPersistent]
    public class RUAInvoiceDetailReportModel
    {
        public int Id { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime FulfilledDate { get; set; }
        public string Type { get; set; }
        public string State { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Total { get; set; }
        public string CustomerName { get; set; }
        public int CustomerRiskLevel { get; set; }
        public string CustomerIdentification { get; set; }
        public string CustomerAddress { get; set; }
        public string CreatedBy { get; set; }
        public string PaymentType { get; set; }
        public string ControlNumber { get; set; }
        public string AuthorizationNumber { get; set; }
        /// <summary>
        /// A single string, not a collection, so several affected invoices have to be joined into
        /// one text before they are stored here.
        /// </summary>
        public string AffectedInvoices { get; set; }
    }
}
