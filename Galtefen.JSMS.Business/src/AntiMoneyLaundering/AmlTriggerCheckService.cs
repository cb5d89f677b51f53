/*
 * Checks active compliance trigger definitions against an invoice's state plus a pending payment,
 * matches the triggers that fire against the compliance events already stored for the invoice, and
 * derives one overall result for the invoice. UpdateAmlTriggersBeforeInvoicePaymentForInvoice
 * loads the invoice and its events and calls GetTriggeredEventsForInvoice. It then creates or
 * re-triggers one event per fired trigger code, deactivates events whose code did not fire, calls
 * UpdateInvoiceResults and commits. ResolveEvent marks one event resolved by the session user and
 * recomputes the invoice result from all of that invoice's events. Each public method opens its
 * own unit of work from the app session.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Compliance;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.AntiMoneyLaundering.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Galtefen.Charm.Objects.Specs.Store.Compliance;

namespace Galtefen.JSMS.Business.AntiMoneyLaundering
{
    public class AmlTriggerCheckService : IAmlTriggerCheckService
    {
        private IAppSession _appSession;
        private IAmlRepository _amlRepository;

        public AmlTriggerCheckService(IAmlRepository repo, IAppSession appsession)
        {
            _appSession = appsession;
            _amlRepository = repo;
        }
        /// <summary>
        /// Throws from FirstAsync if no event has this id or the session user has no User record.
        /// </summary>
        public async Task ResolveEvent(int eventId)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var ev = await uow.Query<ComplianceEvent>().FirstAsync(e => e.id == eventId);
                var user = await uow.Query<User>().FirstAsync(u => u.id == _appSession.user.id);
                // The event is resolved before the invoice's events are read, so the recomputed
                // result can count it as resolved.
                ev.SetResolved(user);

                // An event with no invoice is only marked resolved; no invoice result is
                // recomputed.
                if (ev.Invoice != null)
                {
                    var currentEvents = await uow.Query<ComplianceEvent>().Where(eb => eb.Invoice.id == ev.Invoice.id).ToListAsync();
                    UpdateInvoiceResults(ev.Invoice, currentEvents);
                }
                

                uow.CommitChanges();
            }

        }
        /// <summary>
        /// Works only on a fresh unit of work and never commits, so it changes no stored data; the
        /// caller gets plain result objects.
        /// </summary>
        public async Task<IEnumerable<InvoiceTriggeredEvent>> GetTriggeredEventsForInvoice(int invoiceId, decimal pendingPaymentAmount, bool isPendingPaymentCash)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var amlTriggerDefinitions = await uow.Query<ComplianceTriggerDefinition>().Where(d => d.Active).ToArrayAsync();
                List<InvoiceTriggeredEvent> triggeredEvents = new List<InvoiceTriggeredEvent>();

                var invoiceState = new AmlInvoiceCheckInvoiceState();

                invoiceState = await _amlRepository.GetInvoiceCheckState(invoiceId);

                // The pending payment is added before any definition is tested, so every trigger
                // sees the invoice as if that payment had already been made.
                invoiceState.AddPendingPayment(pendingPaymentAmount, isPendingPaymentCash);
                foreach (var t in amlTriggerDefinitions)
                {
                    var triggered = t.IsTriggeredBy(invoiceState, 1m);
                    if (triggered.IsTriggered)
                    {
                        var invtrigger = new InvoiceTriggeredEvent
                        {
                            InvoiceStateWhenTriggered = invoiceState.AsJson(),
                            TriggerDefinition = t,
                            TriggerLog = triggered.TriggerLog,
                            TriggerReason  = triggered.TriggerReason
                        };
                        triggeredEvents.Add(invtrigger);
                    }
                }
                return triggeredEvents;
            }
        }
        /// <summary>
        /// Only active events count, checked in order of severity. Any active block event gives
        /// ComplianceEventsBlockInvoice. Otherwise an active, unresolved event that forces the
        /// resolve dialog gives ComplianceEventsNeedConfirmation. Otherwise any active event gives
        /// ComplianceEventsResolved. No active events gives NoComplianceEventsTriggered. Example:
        /// one active, resolved dialog event plus one inactive block event gives
        /// ComplianceEventsResolved.
        /// </summary>
        private void UpdateInvoiceResults(Galtefen.JSMS.Business.Model.Invoice invoice, IEnumerable<ComplianceEvent> currentEvents)
        {
            if (currentEvents.Any(c => c.IsActive))
            {
                if (currentEvents.Any(p => p.IsActive  &&
                p.ActionType == TriggerActionTypes.disallowSaleToProceed))
                    invoice.ComplianceCheckResult = ComplianceCheckResult.ComplianceEventsBlockInvoice;
                else
                {
                    if (currentEvents.Any(p => p.IsActive &&
                    p.ActionType == TriggerActionTypes.forceComplianceResolveDialog && !p.IsResolved))
                        invoice.ComplianceCheckResult = ComplianceCheckResult.ComplianceEventsNeedConfirmation;
                    else
                        invoice.ComplianceCheckResult = ComplianceCheckResult.ComplianceEventsResolved;
                }
            }
            else
            {
                invoice.ComplianceCheckResult = ComplianceCheckResult.NoComplianceEventsTriggered;
            }
        }
        public async Task<ComplianceCheckResult> UpdateAmlTriggersBeforeInvoicePaymentForInvoice(int invoiceId, decimal pendingPaymentAmount, bool isPendingPaymentCash)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var invoice = await uow.Query<Galtefen.JSMS.Business.Model.Invoice>().FirstOrDefaultAsync(i => i.id == invoiceId);
                var currentEvents = await uow.Query<ComplianceEvent>().Where(e => e.Invoice.id == invoiceId).ToListAsync();
                var user = await uow.Query<User>().FirstOrDefaultAsync(u => u.id == _appSession.user.id);

                // This runs in a separate unit of work, so the trigger definitions it returns are
                // matched here only by their Code, never by object identity.
                var triggeredEvents = await GetTriggeredEventsForInvoice(invoiceId, pendingPaymentAmount, isPendingPaymentCash);

                foreach (var triggeredEvent in triggeredEvents)
                {
                    // Stored events are matched to fired triggers by trigger code; if several
                    // share a code, only the first is re-triggered.
                    var ev = currentEvents.FirstOrDefault(e => e.SourceTriggerCode == triggeredEvent.TriggerDefinition.Code);
                    if (ev == null)
                    {
                        ev = new ComplianceEvent(uow);
                        
                        ev.CreateFromTrigger(user, triggeredEvent, invoice);
                        // Adding the new event to the list puts it into the result calculation
                        // below. Its code fired, so the deactivation loop skips it.
                        currentEvents.Add(ev);
                    }
                    else
                    {
                        ev.ReTrigger(user,triggeredEvent,invoice);
                    }
                }
                // Events whose trigger did not fire for this payment are deactivated and so stop
                // affecting the result.
                foreach (var ev in currentEvents)
                {
                    if (triggeredEvents.Any(te => te.TriggerDefinition.Code == ev.SourceTriggerCode) == false )
                    {
                        ev.Deactivate(user);
                    }
                }
                
                UpdateInvoiceResults(invoice, currentEvents);

                uow.CommitChanges();

                // Returns the result just written to the invoice, which the commit above has
                // saved.
                return invoice.ComplianceCheckResult;
            }
        }
    }
}
