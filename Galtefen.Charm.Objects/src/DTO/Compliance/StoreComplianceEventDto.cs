/*
 * Holds one compliance event: the invoice and customer it concerns, when and why it fired, the
 * action text and type, whether it is resolved and posted, and its own log entries. Each reference
 * to another record appears twice, as an Obsolete Guid and as a nullable int MasterId, and the
 * class is tagged for replication as the ComplianceEvent entity type.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Specs.Store.Compliance;
using System;

namespace Galtefen.Charm.Objects.DTO.Compliance
{
    [ReplicatedEntity(ReplicatedEntityType.ComplianceEvent, 20)]
    public class StoreComplianceEventDto : MemberwiseEquatable<StoreComplianceEventDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public Guid Gid { get; set; }

        public int MasterId { get; set; }
        /// <summary>
        /// Obsolete, so any code that reads or writes it gets a compiler warning; the int-keyed
        /// InvoiceMasterId sits beside it.
        /// </summary>
        [Obsolete]
        public Guid? InvoiceGid { get; set; }

        public int? InvoiceMasterId { get; set; }
        [Obsolete]
        public Guid? CustomerGid { get; set; }

        public int? CustomerMasterId { get; set; }

        public DateTime? TriggeredDate { get; set; }

        public string SourceTriggerCode { get; set; }

        public string TriggerReason { get; set; }

        public string ActionSummaryText { get; set; }

        public string ActionDetailHtml { get; set; }

        /// <summary>
        /// Uses the same TriggerActionTypes enum as StoreComplianceTriggerDefinitionDto.ActionType,
        /// so a definition's action type can be assigned here directly.
        /// </summary>
        public TriggerActionTypes ActionType { get; set; }

        public bool IsResolved { get; set; }

        public string ResolutionNotes { get; set; }
        [Obsolete]
        public Guid? ResolvedBy { get; set; }

        public int? ResolvedByMasterId { get; set; }

        public bool IsPosted { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Has no initializer, so it is null on a new instance until a caller assigns a sequence.
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<StoreComplianceEventLogDto> LogEntries { get; set; }

        [Obsolete("To be removed, Use ModifiedBy_MasterId")]
        public Guid? ModifiedBy { get; set; }

        public int? ModifiedByMasterId { get; set; }

        [Obsolete("To be removed, Use CreatedBy_MasterId")]
        public Guid? CreatedBy { get; set; }

        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public DateTime? CreatedTime { get; set; }

        public string Comments { get; set; }
    }
}
