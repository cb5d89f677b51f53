/*
 * Declares the asynchronous operations for checking an invoice against compliance triggers. Two of
 * them take an invoice id together with a pending payment's amount and a flag for whether that
 * payment is cash.
 */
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

namespace Galtefen.JSMS.Business.Services.Compliance
{
    /// <summary>
    /// Checks an invoice against the compliance triggers.
    /// </summary>
    public interface IComplianceTriggerCheckService
    {
        /// <summary>
        /// Takes the event's id and free-text resolution notes, and completes with no result value.
        /// </summary>
        Task ResolveEvent(int eventId, string resolutionNotes);
        /// <summary>
        /// Takes the same inputs as UpdateAmlTriggersBeforeInvoicePaymentForInvoice, but yields a
        /// sequence of triggered-event records instead of a single check result.
        /// </summary>
        Task<IEnumerable<ComplianceCheckInvoiceTriggeredEvent>> GetTriggeredEventsForInvoice(int invoiceId, decimal pendingPaymentAmount, bool isPendingPaymentCash);
        Task<ComplianceCheckResult> UpdateAmlTriggersBeforeInvoicePaymentForInvoice(int invoiceId, decimal pendingPaymentAmount, bool isPendingPaymentCash);
    }
}
