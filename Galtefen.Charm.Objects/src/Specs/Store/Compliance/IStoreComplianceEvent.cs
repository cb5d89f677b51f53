/*
 * Compliance contracts: a check result scale and an event raised for an invoice and customer,
 * holding trigger details, the action to take, resolution and posting state, and a read-only log
 * of timestamped user messages with traces.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Specs.Store.Compliance
{
    /// <summary>
    /// Values are spaced 0, 1, 9, 11 and 999; NotChecked is the default 0.
    /// </summary>
    public enum ComplianceCheckResult
    {
        NotChecked = 0,
        NoComplianceEventsTriggered = 1,
        ComplianceEventsResolved = 9,
        ComplianceEventsNeedConfirmation = 11,
        ComplianceEventsBlockInvoice = 999
    }

    public interface IStoreComplianceEvent : IIdentifiedByGid
    {
        Guid InvoiceGid { get; set; }
        Guid CustomerGid { get; set; }
        DateTime? TriggeredDate { get; set; }
        string SourceTriggerCode { get; set; }
        string TriggerReason { get; set; }
        string ActionSummaryText { get; set; }
        string ActionDetailHtml { get; set; }
        /// <summary>
        /// The same TriggerActionTypes enum as the trigger definition's ActionType.
        /// </summary>
        TriggerActionTypes ActionType { get; set; }

        bool IsResolved { get; set; }
        string ResolutionNotes { get; set; }
        Guid ResolvedByUserId { get; set; }

        bool IsPosted { get; set; }

        bool IsActive { get; set; }

        IEnumerable<IStoreComplianceEventLog> LogEntries { get; }
    }

    public interface IStoreComplianceEventLog
    {
        DateTime TimeStamp { get; set; }
        Guid UserGid { get; set; }
        string Message { get; set; }
        string Trace { get; set; }
    }
}
