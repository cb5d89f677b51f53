/*
 * Checks active compliance trigger definitions against an invoice's state plus a pending payment,
 * and keeps the invoice's compliance events and its ComplianceCheckResult in line with the
 * outcome. UpdateAmlTriggersBeforeInvoicePaymentForInvoice gets the fired triggers from
 * GetTriggeredEventsForInvoice. It matches them to existing events by trigger code, creating or
 * re-triggering events, and deactivates events whose trigger did not fire. It then recomputes the
 * invoice result through UpdateInvoiceResults and commits. ResolveEvent marks one event resolved
 * by the session user and recomputes the result for its invoice in the same way. Each public
 * method opens its own unit of work from the app session and commits there.
 */
namespace Galtefen.JSMS.Business.Services.Compliance
{
    using DevExpress.Xpo.DB;
    using Galtefen.JSMS.Business.Model;
    using Galtefen.JSMS.Business.Model.Admin.Security;
    using Galtefen.JSMS.Business.Model.Compliance;
    using Galtefen.JSMS.Business.Services.Compliance.Model;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.Store.Compliance;

    public class ComplianceTriggerCheckService : IComplianceTriggerCheckService
    {

        IAppSession _appSession;
        Compliance.IComplianceRepository _complianceRepository;

        public ComplianceTriggerCheckService(IComplianceRepository repo, IAppSession appsession)
        {
            _appSession = appsession;
            _complianceRepository = repo;
        }

        public async Task ResolveEvent(int eventId, string resolutionNotes)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                ComplianceEvent ev = await uow.Query<ComplianceEvent>().Where(c => c.id == eventId).FirstAsync();
                // The user is loaded inside this unit of work, not taken from the session object,
                // so the resolved-by reference belongs to the same unit of work as the event.
                var usr = await uow.Query<User>().Where(u => u.id == _appSession.user.id).FirstAsync();
                ev.SetResolved(usr);
                ev.ResolutionNotes = resolutionNotes;
                if (ev.Invoice != null)
                {
                    ev.Customer = ev.Invoice.customer;
                    // The list includes the event just resolved, so the recomputed invoice result
                    // reflects its new state.
                    var evs = await uow.Query<ComplianceEvent>().Where(eb => eb.Invoice.id == ev.Invoice.id).ToListAsync();
                    UpdateInvoiceResults(ev.Invoice, evs);
                }

                // Nothing above is persisted until this commit; leaving the using block without it
                // discards the changes.
                uow.CommitChanges();
            }
        }

        public async Task<IEnumerable<ComplianceCheckInvoiceTriggeredEvent>> GetTriggeredEventsForInvoice(int invoiceId, decimal pendingPaymentAmount, bool isPendingPaymentCash)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                ComplianceTriggerDefinition[] amlTriggerDefinitions = await uow.Query<ComplianceTriggerDefinition>().Where(d => d.Active).ToArrayAsync();
                var triggeredEvents = new List<ComplianceCheckInvoiceTriggeredEvent>();
                var invoiceState = new ComplianceCheckInvoiceState();
                invoiceState = await this._complianceRepository.GetInvoiceCheckState(invoiceId);
                // The pending payment is added before any trigger runs, so every definition judges
                // the invoice as if that payment were already applied.
                invoiceState.AddPendingPayment(pendingPaymentAmount, isPendingPaymentCash);

                foreach (var trigger in amlTriggerDefinitions)
                {
                    var triggerResults = trigger.IsTriggeredBy(invoiceState, 1);
                    if (triggerResults.IsTriggered)
                    {
                        var triggeredEvent = new ComplianceCheckInvoiceTriggeredEvent
                        {
                            InvoiceStateWhenTriggered = invoiceState.AsJson(),
                            TriggerDefinition = trigger,
                            TriggerLog = triggerResults.TriggerLog,
                            TriggerReason = triggerResults.TriggerReason
                        };

                        triggeredEvents.Add(triggeredEvent);
                    }
                }

                return triggeredEvents;
            }
        }

        /// <summary>
        /// Sets the invoice result from its events, checked in priority order: block, then needs
        /// confirmation, then resolved. An active disallowSaleToProceed event still blocks after it
        /// is resolved, because that check ignores IsResolved. An active
        /// forceComplianceResolveDialog event gives NeedConfirmation only while it is unresolved.
        /// An empty list, or one with no active events, gives NoComplianceEventsTriggered.
        /// </summary>
        private void UpdateInvoiceResults(Invoice invoice, IEnumerable<ComplianceEvent> currentEvents)
        {
            if (currentEvents.Any(c => c.IsActive))
            {
                if (currentEvents.Any(p => p.IsActive && p.ActionType == TriggerActionTypes.disallowSaleToProceed))
                {
                    invoice.ComplianceCheckResult = ComplianceCheckResult.ComplianceEventsBlockInvoice;
                }
                else if (currentEvents.Any(p => p.IsActive && p.ActionType == TriggerActionTypes.forceComplianceResolveDialog && !p.IsResolved))
                {
                    invoice.ComplianceCheckResult = ComplianceCheckResult.ComplianceEventsNeedConfirmation;
                }
                else
                {
                    invoice.ComplianceCheckResult = ComplianceCheckResult.ComplianceEventsResolved;
                }
            }
            else
            {
                invoice.ComplianceCheckResult = ComplianceCheckResult.NoComplianceEventsTriggered;
            }
            return;
        }

        public async Task<ComplianceCheckResult> UpdateAmlTriggersBeforeInvoicePaymentForInvoice(int invoiceId, decimal pendingPaymentAmount, bool isPendingPaymentCash)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                Invoice invoice = await uow.Query<Invoice>().FirstOrDefaultAsync(i => i.id == invoiceId);
                var currentEvents = await uow.Query<ComplianceEvent>().Where(e => e.Invoice.id == invoiceId).ToListAsync();
                var currentUser = await uow.Query<User>().Where(u => u.id == _appSession.user.id).FirstOrDefaultAsync();
                var triggeredEvents = await GetTriggeredEventsForInvoice(invoiceId, pendingPaymentAmount, isPendingPaymentCash);
                
                foreach (var triggeredEvent in triggeredEvents)
                {
                    // Events are matched by SourceTriggerCode, and only the first match is used.
                    // This keeps one event per trigger across repeated checks of the same invoice.
                    var ev = currentEvents.FirstOrDefault(e => e.SourceTriggerCode == triggeredEvent.TriggerDefinition.Code);
                    if (ev == null)
                    {
                        ev = new ComplianceEvent(uow);
                        ev.CreateFromTrigger(currentUser, triggeredEvent, invoice);
                        // The new event is added to the working list so the deactivation pass and
                        // the result calculation include it. Its code matches a fired trigger, so
                        // it is never deactivated.
                        currentEvents.Add(ev);
                    }
                    else
                    {
                        ev.ReTrigger(currentUser, triggeredEvent, invoice);
                    }
                }

                foreach (var ev in currentEvents)
                {
                    // For example, if triggers A and B fired last time and only A fires now, B's
                    // event is deactivated rather than deleted. It then stops counting towards the
                    // invoice result, since only active events do.
                    if (!triggeredEvents.Any(te => te.TriggerDefinition.Code == ev.SourceTriggerCode))
                    {
                        ev.Deactivate(currentUser);
                    }
                }

                UpdateInvoiceResults(invoice, currentEvents);

                uow.CommitChanges();

                // The result is read after the commit and is the value UpdateInvoiceResults set on
                // the invoice above.
                return invoice.ComplianceCheckResult;
            }
        }
    }
}
