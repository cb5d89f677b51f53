/*
 * Outcome of a compliance trigger check, wrapping a log builder that is read through TriggerLog.
 * Triggered and NotTriggered set the flag and return the same instance, so a check can end with
 * one return statement.
 */
using System.Text;

namespace Galtefen.JSMS.Business.Services.Compliance.Model
{
    public class ComplianceCheckInvoiceTriggerResults
    {
        private StringBuilder _logBuilder;

        public ComplianceCheckInvoiceTriggerResults(StringBuilder logBuilder)
        {
            _logBuilder = logBuilder;
        }

        public bool IsTriggered { get; set; }
        public string TriggerReason { get; set; }
        /// <summary>
        /// Reads the builder at access time, so text appended after construction is included; a
        /// null builder gives null.
        /// </summary>
        public string TriggerLog => _logBuilder?.ToString();

        public ComplianceCheckInvoiceTriggerResults Triggered(string reason)
        {
            IsTriggered = true;
            TriggerReason = reason;
            return this;
        }

        public ComplianceCheckInvoiceTriggerResults NotTriggered()
        {
            IsTriggered = false;
            return this;
        }

        
    }
}
