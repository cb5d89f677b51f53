/*
 * Plain data holders for a daily sales report: a header with company, code, invoice range, date
 * span and invoice count, plus three row lists for line details, payments and a second per-code
 * summary. Nothing here computes values, so whatever fills them must keep totals consistent.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Reports.Custom.ColombiaSyretec.DailySales
{
    public class SyretecDailySalesReportDetailModel
    {
        public string Line { get; set; }
        public decimal GrossSales { get; set; }
        public decimal Discounts { get; set; }
        public decimal NetSales { get; set; }
        /// <summary>
        /// Unlike the totals, these percentages are nullable, so a row can carry an amount with no
        /// percentage set.
        /// </summary>
        public decimal? PcntIVA { get; set; }
        public decimal TotalIVA { get; set; }
        public decimal TotalSales { get; set; }
        public decimal? PercentADD { get; set; }
        public decimal TotalADD { get; set; }
    }

    public class SyretecDailySalesReportModel
    {
        public string CompanyName { get; set; }
        public string CompanyTaxCode { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string FromInvoiceNum { get; set; }
        public string ToInvoiceNum { get; set; }
        public int TotalInvoices { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public List<SyretecDailySalesReportDetailModel> Details { get; set; }
        public List<SyretecDailySalesPaymentMethodsModel> Payments { get; set; }
        public List<SyretecDailySalesReportDetailsTwoModel> DetailsTwo { get; set;}

        /// <summary>
        /// The lists start empty rather than null, so callers can add rows or iterate without a
        /// null check.
        /// </summary>
        public SyretecDailySalesReportModel()
        {
            Details = new List<SyretecDailySalesReportDetailModel>();
            Payments = new List<SyretecDailySalesPaymentMethodsModel>();
            DetailsTwo = new List<SyretecDailySalesReportDetailsTwoModel>();
        }
    }


    /// <summary>
    /// Summary row whose amounts are stored as given; nothing here derives GrandTotal from the
    /// other fields.
    /// </summary>
    public class SyretecDailySalesReportDetailsTwoModel
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public decimal TotalSales { get; set; }
        public decimal TotalADD { get; set; }
        public decimal TotalTaxes { get; set; }
        public int TotalInvoices { get; set; }
        public decimal GrandTotal { get; set; }
        public decimal Excluded { get; set; }
        public decimal Extra { get; set; }
    }


}
