/*
 * Holds up to six text lines, Text1 to Text6, for a transaction type and optionally a transaction
 * class, tagged as a ReplicatedEntity of type TransactionTypeReceiptText.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Transactions;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.Dto.Settings
{
    [ReplicatedEntity(ReplicatedEntityType.TransactionTypeReceiptText, 1)]
    public class StoreTransactionTypeReceiptTextDto : MemberwiseEquatable<StoreTransactionTypeReceiptTextDto>, IIdentifiedByMasterId
	{
        public int MasterId { get; set; }
        /// <summary>
        /// TransactionType is nullable here, unlike the one in StoreTransactionClassDto, so a
        /// record can leave it null.
        /// </summary>
        public TransactionType? TransactionType { get; set; }
        [Obsolete] public Guid? TransactionClass { get; set; }
        public int? TransactionClassMasterId { get; set; }
        /// <summary>
        /// Each text line is nullable on its own; nothing ties them into a sequence, so Text3 may
        /// be set while Text2 is null.
        /// </summary>
        public string? Text1 { get; set; }
		public string? Text2 { get; set; }
		public string? Text3 { get; set; }
		public string? Text4 { get; set; }
		public string? Text5 { get; set; }
		public string? Text6 { get; set; }
		[Obsolete("To be removed, Use ModifiedBy_MasterId")] public Guid? ModifiedBy { get; set; }
		public int? ModifiedByMasterId { get; set; }
		[Obsolete("To be removed, Use CreatedBy_MasterId")] public Guid? CreatedBy { get; set; }
        public int? CreatedByMasterId { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public DateTime? CreatedTime { get; set; }
        public string? Comments { get; set; }
    }
}
