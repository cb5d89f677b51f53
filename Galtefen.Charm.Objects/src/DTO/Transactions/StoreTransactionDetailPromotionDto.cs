/*
 * One promotion applied to a transaction line: its code, the promotion's Gid, the discount it
 * gave, its place in the stacking order and a sequence number.
 * StoreTransactionDetailDto.Promotions holds these.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.Dto.Transactions
{
    public class StoreTransactionDetailPromotionDto : MemberwiseEquatable<StoreTransactionDetailPromotionDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public int MasterId { get; set; }

        public Guid Gid { get; set; }

        public int StackOrder { get; set; }

        public string Code { get; set; }

        public int PromotionSequence { get; set; }

        public decimal DiscountAmount { get; set; }

        public Guid PromotionGid { get; set; }

    }
}
