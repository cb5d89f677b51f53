/*
 * Plain data holders for the payment summary report. The header carries the date range, store name
 * and two row lists, and each row is a method, an "Other" description, a card detail or a
 * placeholder.
 */
using System;
using System.Collections.Generic;
using Galtefen.JSMS.Business.Helpers.Framework;

namespace Galtefen.JSMS.Business.Reports.EndOfDay
{
    public class PaymentSummaryReportModel
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string DateRange { get; set; }
        public string StoreName { get; set; }
        /// <summary>
        /// Both lists start empty so the controller can call AddRange without null checks.
        /// </summary>
        public List<PaymentBreakdownByMethodReportModel> PaymentBreakdownByMethod { get; set; } = new List<PaymentBreakdownByMethodReportModel>();
        public List<PaymentBreakdownByMethodReportModel> PaymentBreakdownByCurrencyAndMethod { get; set; } = new List<PaymentBreakdownByMethodReportModel>();
    }

    public class PaymentBreakdownByMethodReportModel
    {
        /// <summary>
        /// Filled only for rows in the currency-split list; rows in the by-method list leave it
        /// null.
        /// </summary>
        public string CurrencyCode { get; set; }

        public int MethodId { get; set; }
        public string MethodName { get; set; }
        public string DetailName { get; set; }
        public int Count { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// True only on card rows built from actual card payments; fixed, "Other" and placeholder
        /// rows leave it false.
        /// </summary>
        public bool ShowDetail { get; set; }
    }

    public class CreditPaymentBreakdownByCardTypeReportModel
    {
        public string CreditCardType { get; set; }
        public int Count { get; set; }
        public decimal Total { get; set; }
    }
}
