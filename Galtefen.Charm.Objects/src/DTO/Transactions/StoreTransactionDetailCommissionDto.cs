/*
 * Gives part of a transaction line's commission to one user, identified by MasterId, as a decimal
 * percentage, along with created and modified stamps and comments;
 * StoreTransactionDetailDto.Commission holds these. Nothing here checks that the percentages on
 * one line add up to a whole.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.Dto.Transactions
{
    public class StoreTransactionDetailCommissionDto : MemberwiseEquatable<StoreTransactionDetailCommissionDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public int? CommissionUserMasterId { get; set; }

        public decimal Percentage { get; set; }

        public int? ModifiedByMasterId { get; set; }

        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public DateTime? CreatedTime { get; set; }

        public string Comments { get; set; }
    }
}
