/*
 * Holds one day's summed sales figures: sales and other-item subtotals and units, two tax totals,
 * a transaction total, counts of sales and other transactions, and the store-side time of the last
 * update.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.Dto.Transactions
{
    [ReplicatedEntity(ReplicatedEntityType.RolledUpDailySales, 1)]
    public class StoreRolledUpDailySalesDto : MemberwiseEquatable<StoreRolledUpDailySalesDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        /// <summary>
        /// Not nullable, unlike the dates on most sibling DTOs, so an unset value is
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ReportDate { get; set; }

        public decimal SalesSubTotal { get; set; }

        public decimal OtherItemsSubTotal { get; set; }

        public int SalesUnits { get; set; }

        public int OtherUnits { get; set; }

        public decimal TaxTotal { get; set; }

        public decimal Tax2Total { get; set; }

        public decimal TransactionTotal { get; set; }

        public int SalesTransactions { get; set; }

        public int OtherTransactions { get; set; }

        public DateTime LastUpdateStoreTime { get; set; }
    }
}
