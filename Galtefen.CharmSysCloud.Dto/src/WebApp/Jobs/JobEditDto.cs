/*
 * Status of a job: last report time, a bool status, a message, and the number of hours expected
 * between reports.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Jobs
{
    public class JobEditDto
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public DateTime? LastReportDateTime { get; set; }

        public bool Status { get; set; }

        public string Message { get; set; }

        public int ExpectedReportIntervalHours { get; set; }

    }
}
