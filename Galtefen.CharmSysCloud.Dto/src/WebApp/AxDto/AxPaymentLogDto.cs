/*
 * Records one payment file for a store and report date: credit and debit totals, payment count,
 * file name, send count and send time, a Guid XMLColumn, names and a DownloadXml flag.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.AxDto
{
    public class AxPaymentLogDto
    {
        public int? Id { get; set; }
        public DateTime ReportDate { get; set; }
        public DateTime? FileSentUtcDateTime { get; set; }
        public int? StoreId { get; set; }
        public decimal TotalCredit { get; set; }
        public decimal TotalDebit { get; set; }
        public int TotalNumberPayments { get; set; }
        public string FileName { get; set; }
        public int TotalSends { get; set; }
        public Guid XMLColumn { get; set; }
        public string StoreName { get; set; }
        public string AxId { get; set; }
        public bool DownloadXml { get; set; }
    }
}
