/*
 * Defines one compliance rule: a code and title, what it applies to, an amount threshold with a
 * flag for whether that amount is in USD, an optional look-back over the customer's history in
 * days, and the action type and text to raise. ActionType, ActionSummaryText and ActionDetailHtml
 * have the same names and types as the fields on StoreComplianceEventDto.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Specs.Store.Compliance;
using System;

namespace Galtefen.Charm.Objects.DTO.Compliance
{
    [ReplicatedEntity(ReplicatedEntityType.ComplianceTriggerDefinition, 20)]
    public class StoreComplianceTriggerDefinitionDto : MemberwiseEquatable<StoreComplianceTriggerDefinitionDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public Guid Gid { get; set; }

        public int MasterId { get; set; }

        public bool Active { get; set; }

        public string Code { get; set; }

        public string Title { get; set; }

        public TriggerAppliesTo TriggerAppliesTo { get; set; }

        /// <summary>
        /// A decimal with no range check here, so zero or a negative value can be stored;
        /// TriggerAmountIsUSD tells whether the figure is in USD.
        /// </summary>
        public decimal TriggerAmount { get; set; }

        public bool TriggerAmountIsUSD { get; set; }

        public bool IncludeCustomerHistory { get; set; }

        /// <summary>
        /// A plain int stored next to the IncludeCustomerHistory flag; it keeps its value whether
        /// or not the flag is set.
        /// </summary>
        public int IncludeCustomerHistoryDays { get; set; }

        public TriggerActionTypes ActionType { get; set; }

        public string ActionSummaryText { get; set; }

        public string ActionDetailHtml { get; set; }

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
