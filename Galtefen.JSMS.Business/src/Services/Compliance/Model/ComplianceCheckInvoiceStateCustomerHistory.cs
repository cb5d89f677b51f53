/*
 * One invoice in a customer's history, carrying its subtotal, total, cash portion and fulfilled
 * date for the compliance invoice state.
 */
using System;
using Galtefen.JSMS.Business.Model.Compliance;

namespace Galtefen.JSMS.Business.Services.Compliance.Model
{
    public class ComplianceCheckInvoiceStateCustomerHistory
    {
        public int InvoiceId { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Total { get; set; }
        public decimal CashTotal { get; set; }
        public DateTime FulfilledDate { get; set; }
    }
}
