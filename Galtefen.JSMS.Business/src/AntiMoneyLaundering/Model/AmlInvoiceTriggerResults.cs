/*
 * Records the outcome of testing one trigger: whether it fired and why. Triggered and NotTriggered
 * set the flag and return the same instance, so a check can end with a single return.
 */
using System.Text;

namespace Galtefen.JSMS.Business.AntiMoneyLaundering.Model
{
    public class AmlInvoiceTriggerResults
    {
        private StringBuilder _logBuilder;
        public AmlInvoiceTriggerResults(StringBuilder logBuilder)
        {
            _logBuilder = logBuilder;
        }
        public bool IsTriggered { get;set; }
        public string TriggerReason { get; set; }

        public string TriggerLog
        {
            get
            {
                // Read from the builder on every access, so it shows whatever has been appended so
                // far; null when no builder was given.
                return _logBuilder?.ToString();
            }
        }

        public AmlInvoiceTriggerResults Triggered(string reason)
        {
            IsTriggered = true;
            TriggerReason = reason;
            return this;
        }
        public AmlInvoiceTriggerResults NotTriggered()
        {
            // Any TriggerReason set earlier is left in place.
            IsTriggered = false;
            return this;
        }
    }
}
