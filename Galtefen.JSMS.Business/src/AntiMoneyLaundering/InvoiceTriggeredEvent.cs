/*
 * Carries one fired trigger definition with its reason and log text, plus a JSON snapshot of the
 * invoice state when it fired.
 */
namespace Galtefen.JSMS.Business.AntiMoneyLaundering
{
    public class InvoiceTriggeredEvent
    {
        public string TriggerReason { get; set; }
        public string TriggerLog { get; set; }
        public string InvoiceStateWhenTriggered { get; set; }
        public Galtefen.JSMS.Business.Model.Compliance.ComplianceTriggerDefinition TriggerDefinition { get; set; }

    }
}
