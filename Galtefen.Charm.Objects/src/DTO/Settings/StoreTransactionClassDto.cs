/*
 * Defines one transaction class, tagged as a ReplicatedEntity of type TransactionClass: its
 * TransactionType, an optional tax table link, receipt texts and a SortOrder. Links to other
 * records are held as int? MasterId fields, each beside an obsolete Guid form of the same link.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Transactions;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.Dto.Settings
{
    [ReplicatedEntity(ReplicatedEntityType.TransactionClass, 1)]
    public class StoreTransactionClassDto : MemberwiseEquatable<StoreTransactionClassDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
		public Guid Gid { get; set; }
        public TransactionType TransactionType { get; set; }
        [Obsolete] public Guid? TaxTable { get; set; }
		public int? TaxTableMasterId { get; set; }
        /// <summary>
        /// Code and Name are nullable, and the null! initializer leaves both null on construction.
        /// </summary>
        public string? Code { get; set; } = null!;
        public string? Name { get; set; } = null!;
        public string? ReceiptText { get; set; }
        public string? ReceiptCode { get; set; }
        public string? ReceiptData1 { get; set; }
        public string? ReceiptData2 { get; set; }
        /// <summary>
        /// SortOrder is a plain int, so a new instance defaults to 0.
        /// </summary>
        public int SortOrder { get; set; }
        [Obsolete] public Guid? ReturnsMustUseClass { get; set; }
        public int? ReturnsMustUseClassMasterId { get; set; }
        [Obsolete("To be removed, Use ModifiedBy_MasterId")] public Guid? ModifiedBy { get; set; }
		public int? ModifiedByMasterId { get; set; }
		[Obsolete("To be removed, Use CreatedBy_MasterId")] public Guid? CreatedBy { get; set; }
        public int? CreatedByMasterId { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public DateTime? CreatedTime { get; set; }
        public string? Comments { get; set; }
    }
}
