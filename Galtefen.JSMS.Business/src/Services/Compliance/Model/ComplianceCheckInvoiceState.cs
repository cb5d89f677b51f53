/*
 * Snapshot of an invoice's totals, line items and the customer's invoice history, which AsJson
 * turns into JSON. AddPendingPayment adds a cash payment to the cash total; non-cash payments
 * change nothing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Galtefen.JSMS.Business.Model.Compliance;

namespace Galtefen.JSMS.Business.Services.Compliance.Model
{
    public class ComplianceCheckInvoiceState
    {
        public decimal InvoiceTotal { get; set; }
        public decimal InvoiceCashTotal { get; set; }
        public decimal InvoiceSubTotal { get; set; }
        public decimal PendingCashPayment { get; set; }
        public IEnumerable<ComplianceCheckInvoiceStateCustomerHistory> CustomerHistory { get; set; }
        public IEnumerable<ComplianceCheckInvoiceStateInvoiceItems> InvoiceItems { get; set; }

        /// <summary>
        /// Example: with InvoiceCashTotal at 100, adding 50 in cash gives 150 and
        /// PendingCashPayment 50; a further 20 gives 170 and PendingCashPayment 20, since only the
        /// latest amount is kept.
        /// </summary>
        public void AddPendingPayment(decimal amount, bool isCash)
        {
            if(isCash)
            {
                InvoiceCashTotal += amount;
                PendingCashPayment = amount;
            }
        }

        /// <summary>
        /// Serializes every public property, including the nested collections; null collections
        /// appear as JSON null.
        /// </summary>
        public string AsJson()
        {
            return JsonConvert.SerializeObject(this);
        }

    }

    public class ComplianceCheckInvoiceStateInvoiceItems
    {
        public int Qty { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal UnitPriceWithTax { get; set; }
    }
}
