/*
 * Tracks one processing job for a store: optional payment and sales log ids, report date and day
 * count, status and error text, a completion flag and the store's integration settings.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.AxDto
{
    public class AxProcessJobDto
    {
        public int? Id { get; set; }
        public string StoreName { get; set; }
        public int? PaymentLogId { get; set; }
        public int? SalesLogId { get; set; }
        public DateTime? ReportDate { get; set; }
        public int? NDays { get; set; }
        public string StatusText { get; set; }
        public bool HasCompleted { get; set; }
        public string AxIntegrationId { get; set; }
        public bool IsAxEnabled { get; set; }
        public string ErrorText { get; set; }
    }
}
