/*
 * Data recorded when a compliance trigger fires: the reason, its log, the invoice state as a
 * string, and the trigger definition.
 */
using Galtefen.JSMS.Business.Model.Compliance;

namespace Galtefen.JSMS.Business.Services.Compliance.Model
{
    public class ComplianceCheckInvoiceTriggeredEvent
    {
        public string TriggerReason { get; set; }
        public string TriggerLog { get; set; }
        public string InvoiceStateWhenTriggered { get; set; }
        public ComplianceTriggerDefinition TriggerDefinition { get; set; }
    }
}
