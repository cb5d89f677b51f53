/*
 * Records one user's sales figures for a report date, tagged as a ReplicatedEntity of type
 * TransactionUserKpi with CanValidate set, split into regular, split and returned sales, tickets
 * and units.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.Dto.Transactions
{
    [ReplicatedEntity(ReplicatedEntityType.TransactionUserKpi, 1, CanValidate = true)]
	public class StoreTransactionUserKpiEntryDto : MemberwiseEquatable<StoreTransactionUserKpiEntryDto>, IIdentifiedByMasterId
	{
        public int MasterId { get; set; }
        public int? StoreTransactionMasterId { get; set; } //CompletelyCached: ignore
        public int? StoreUserMasterId { get; set; }
        public DateTime ReportDate { get; set; }
        public decimal RegularSales { get; set; }
        /// <summary>
        /// Tickets and units are decimals, not ints, so fractional values such as 0.5 can be
        /// stored.
        /// </summary>
        public decimal RegularTickets { get; set; }
        public decimal RegularUnits { get; set; }
        public decimal SplitSales { get; set; }
        public decimal SplitTickets { get; set; }
        public decimal SplitUnits { get; set; }
        public decimal ReturnedUnits { get; set; }
        public decimal ReturnedSales { get; set; }
    }
}
