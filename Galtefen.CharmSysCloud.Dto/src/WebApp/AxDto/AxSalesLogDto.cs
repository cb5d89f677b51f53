/*
 * Records one sales file per store and report date with sales total, ticket count and send
 * details. Its flag is spelled DownloadXML, while AxPaymentLogDto uses DownloadXml, so code
 * handling both must use each spelling.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.AxDto
{
    public class AxSalesLogDto
    {
        public int? Id { get; set; }
        public DateTime ReportDate { get; set; }
        public DateTime? FileSentUtcDateTime { get; set; }
        public int? StoreId { get; set; }
        public decimal TotalSales { get; set; }
        public int TotalTickets { get; set; }
        public string FileName { get; set; }
        public int TotalSends { get; set; }
        public Guid XMLColumn { get; set; }
        public string StoreName { get; set; }
        public string AxId { get; set; }
        public bool DownloadXML { get; set; }
    }
}
