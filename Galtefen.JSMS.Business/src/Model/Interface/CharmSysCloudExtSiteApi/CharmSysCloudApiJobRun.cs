/*
 * Records one API job run and its child message rows. Callers log through Info, Trace, Warn or
 * Error, which all go to AddMessage. AddMessage creates a detail row linked through the
 * "JobDetails" association, also collects it into InvoiceErrors while an invoice window is open,
 * and echoes it to NLog at the matching level. Completed then derives Result from the most severe
 * detail type present and stamps EndTime. BeginInvoiceProcessing and EndInvoiceProcessing bracket
 * that window by creating and clearing the in-memory list.
 */
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Galtefen.JSMS.Business.Model.Interface.CharmSysCloudExtSiteApi
{
    public class CharmSysCloudExtSiteApiJobRun : BaseDO
    {
        public CharmSysCloudExtSiteApiJobRun(Session s) : base(s)
        {
        }

        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// StartTime and JobType are auto-properties, not routed through SetPropertyValue, so
        /// assigning them raises no XPO property-change notification.
        /// </summary>
        public DateTime StartTime { get; set; }
        private DateTime? _endTime;
        public DateTime? EndTime
        {
            get => _endTime;
            set => SetPropertyValue(nameof(EndTime), ref _endTime, value);
        }

        private ApiJobRunResult? _result;
        public ApiJobRunResult? Result
        {
            get => _result;
            set => SetPropertyValue(nameof(Result), ref _result, value);
        }
        public ApiJobRunType JobType { get; set; }

        [Association("JobDetails")]
        public XPCollection<CharmSysCloudExtSiteApiJobRunDetails> Details =>
            GetCollection<CharmSysCloudExtSiteApiJobRunDetails>(nameof(Details));

        /// <summary>
        /// Only for invoices. We don't commit invoice details until the invoice is complete, but we want to know if there was an error for that invoice when it was created.
        /// </summary>
        public List<CharmSysCloudExtSiteApiJobRunDetails> InvoiceErrors { get; set; }

        /// <summary>
        /// Checks in order of severity. Any Error row gives Errored even if warnings exist, any
        /// Warning row then gives CompletedWithWarnings, and anything else, including no details at
        /// all, gives Completed. For example, one Info, one Warning and one Error give Errored.
        /// EndTime uses local time.
        /// </summary>
        public void Completed()
        {
            if (Details.Any(d => d.Type == ApiJobDetailType.Error))
            {
                Result = ApiJobRunResult.Errored;
            } else if (Details.Any(d => d.Type == ApiJobDetailType.Warning))
            {
                Result = ApiJobRunResult.CompletedWithWarnings;
            }
            else
            {
                Result = ApiJobRunResult.Completed;
            }

            EndTime = DateTime.Now;
        }

        public void Info(string message)
        {
            AddMessage(ApiJobDetailType.Info, message);
        }

        public void Trace(string message)
        {
            AddMessage(ApiJobDetailType.Trace, message);
        }

        public void Warn(string message)
        {
            AddMessage(ApiJobDetailType.Warning, message);
        }

        public void Error(string message)
        {
            AddMessage(ApiJobDetailType.Error, message);
        }
        
        /// <summary>
        /// Trace, Info and any unlisted type share the same marker, so in text output only warnings
        /// ("???") and errors ("!!!") stand out.
        /// </summary>
        public string GetTypeString(ApiJobDetailType type)
        {
            switch (type)
            {
                case ApiJobDetailType.Trace:
                    return "---";
                case ApiJobDetailType.Info:
                    return "---";
                case ApiJobDetailType.Warning:
                    return "???";
                case ApiJobDetailType.Error:
                    return "!!!";
                default:
                    return "---";
            }
        }

        /// <summary>
        /// Builds a plain-text summary: three header lines, then one line per Warning or Error row,
        /// formatted as the timestamp in the "s" sortable pattern, a marker and the message. If
        /// there are no warnings or errors, only the header is returned.
        /// </summary>
        public string GetTextForWarningAndHigher()
        {
            var sb = new StringBuilder();
            
            sb.AppendLine($"Job Start Time: {StartTime}");
            sb.AppendLine("Only showing warnings/errors");
            sb.AppendLine("");
            
            // Rows are sorted by TimeStamp, then by id, so rows with equal timestamps still come
            // out in a fixed order.
            foreach (var row in Details.Where(d=>d.Type == ApiJobDetailType.Warning || d.Type == ApiJobDetailType.Error).OrderBy(d=>d.TimeStamp).ThenBy(d=>d.id))
            {
                sb.AppendLine(row.TimeStamp.ToString("s") + " " + GetTypeString(row.Type) + " " + row.Message);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Creating a new list discards anything gathered by an earlier Begin that was not ended.
        /// </summary>
        public void BeginInvoiceProcessing()
        {
            InvoiceErrors = new List<CharmSysCloudExtSiteApiJobRunDetails>();
        }

        /// <summary>
        /// Clearing the list stops collection only; rows already collected stay in Details and are
        /// persisted with the run.
        /// </summary>
        public void EndInvoiceProcessing()
        {
            InvoiceErrors = null;
        }

        /// <summary>
        /// The detail row is created in the run's own session, so it is saved when that session
        /// commits. While InvoiceErrors is non-null, every message type is added to it, not only
        /// errors. The switch mirrors the message to NLog; a type outside the four listed is stored
        /// but not logged.
        /// </summary>
        public void AddMessage(ApiJobDetailType type, string message)
        {
            var d = new CharmSysCloudExtSiteApiJobRunDetails(this.Session)
            {
                CharmSysCloudExtSiteApiJobRun = this,
                TimeStamp = DateTime.Now,
                Type = type,
                Message = message
            };
            this.Details.Add(d);

            if (InvoiceErrors != null)
            {
                InvoiceErrors.Add(d);
            }


            switch (type)
            {
                case ApiJobDetailType.Trace:
                    _logger.Log(NLog.LogLevel.Trace, message);
                    break;
                case ApiJobDetailType.Info:
                    _logger.Log(NLog.LogLevel.Info, message);
                    break;
                case ApiJobDetailType.Warning:
                    _logger.Log(NLog.LogLevel.Warn, message);
                    break;
                case ApiJobDetailType.Error:
                    _logger.Log(NLog.LogLevel.Error, message);
                    break;
            }
        }
    }

    /// <summary>
    /// One message row of a run. Its CharmSysCloudExtSiteApiJobRun reference is the other end of
    /// the run's "JobDetails" Details collection and is stored in the
    /// CharmSysCloudExtSiteApiJobRunId column.
    /// </summary>
    public class CharmSysCloudExtSiteApiJobRunDetails : BaseDO
    {
        public CharmSysCloudExtSiteApiJobRunDetails(Session s) : base(s)
        {
        }

        [Association("JobDetails")]
        [Persistent("CharmSysCloudExtSiteApiJobRunId")]
        public CharmSysCloudExtSiteApiJobRun CharmSysCloudExtSiteApiJobRun { get; set; }
        public DateTime TimeStamp { get; set; }
        public ApiJobDetailType Type { get; set; }
        public string Message { get; set; }
    }
}
