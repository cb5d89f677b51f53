/*
 * Holds a numbering definition tagged as a ReplicatedEntity of type
 * TransactionNumberingDefinition, scoped by an optional TransactionType and
 * TransactionClassMasterId. UseNumbering, Prefix, Suffix, LeadingZero, NextNumberToUse, MaxNumber
 * and WarnThreshold are stored as plain values.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Transactions;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.Dto.Settings
{
    [ReplicatedEntity(ReplicatedEntityType.TransactionNumberingDefinition, 1)]
    public class StoreTransactionNumberingDefinitionDto : MemberwiseEquatable<StoreTransactionNumberingDefinitionDto>, IIdentifiedByMasterId
	{
        public int MasterId { get; set; }
        public TransactionType? TransactionType { get; set; }
        [Obsolete] public Guid? TransactionClass { get; set; }
        public int? TransactionClassMasterId { get; set; }

		public bool UseNumbering { get; set; }
		public string? Prefix { get; set; }
		public string? Suffix { get; set; }
		/// <summary>
		/// These int fields default to 0 and accept any value, negatives included; this type
		/// enforces no relation among them.
		/// </summary>
		public int LeadingZero { get; set; }
		public int NextNumberToUse { get; set; }
		public int MaxNumber { get; set; }
		public int WarnThreshold { get; set; }
		[Obsolete("To be removed, Use ModifiedBy_MasterId")] public Guid? ModifiedBy { get; set; }
		public int? ModifiedByMasterId { get; set; }
		[Obsolete("To be removed, Use CreatedBy_MasterId")] public Guid? CreatedBy { get; set; }
        public int? CreatedByMasterId { get; set; }
		public DateTime? ModifiedTime { get; set; }
		public DateTime? CreatedTime { get; set; }
        public string? Comments { get; set; }
    }
}
