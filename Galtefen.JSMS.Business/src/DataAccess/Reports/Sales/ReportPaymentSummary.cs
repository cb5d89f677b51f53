/*
 * Breaks a payment total down by tender: cash and check, credit and debit by card brand, internal
 * and external credit, gift certificates, store credit, vouchers, credit notes and a keyed bucket
 * of other tenders. Subtotal fields sit beside their parts, but nothing here sums them.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public class ReportPaymentSummary
    {
        public string type { get; set; }
        public decimal total { get; set; }
        public decimal totalCashCheck { get; set; }
        public decimal cash { get; set; }
        public decimal check { get; set; }
        public decimal totalCreditDebitExternal { get; set; }
        public decimal totalCreditInternal { get; set; }
        public decimal totalCredit { get; set; }
        public decimal creditUnknown { get; set; }
        public decimal creditMC { get; set; }
        public decimal creditVISA { get; set; }
        public decimal creditAMEX { get; set; }
        public decimal creditDISCOVER { get; set; }
        public decimal creditDINERS { get; set; }
        public decimal debit { get; set; }
        public decimal creditExternal { get; set; }
        public decimal totalOther { get; set; }
        public decimal giftCertificate { get; set; }
        public decimal storeCredit { get; set; }
        /// <summary>
        /// Amounts for tender types that have no field of their own, keyed by name.
        /// </summary>
        public Dictionary<String,Decimal> other { get; set; }
        public decimal unknown { get; set; }
        public decimal externalVoucher { get; set; }
        public decimal creditNote { get; set; }

        /// <summary>
        /// Creating the dictionary here lets callers add to other without a null check.
        /// </summary>
        public ReportPaymentSummary() {
            other  = new Dictionary<String, Decimal>();

        }
    }
}
