/*
 * Declares the compliance check outcomes and the contract for testing triggers on an invoice
 * before a payment and for resolving events. The numeric result values rise with severity, from
 * NotChecked at 0 to ComplianceEventsBlockInvoice at 999.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.AntiMoneyLaundering
{
    public enum ComplianceCheckResult
    {
        NotChecked = 0, NoComplianceEventsTriggered = 1, ComplianceEventsResolved = 9, ComplianceEventsNeedConfirmation = 11, ComplianceEventsBlockInvoice = 999
    }
    public interface IAmlTriggerCheckService
    {
        Task<IEnumerable<InvoiceTriggeredEvent>> GetTriggeredEventsForInvoice(int invoiceId, decimal pendingPaymentAmount, bool isPendingPaymentCash);
        Task<ComplianceCheckResult> UpdateAmlTriggersBeforeInvoicePaymentForInvoice(int invoiceId, decimal pendingPaymentAmount, bool isPendingPaymentCash);

        Task ResolveEvent(int eventId);
    }
}
