/*
 * Records one change to an exchange rate row, linked by its master id, keeping the old and new
 * rate with who made the change and when.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Lookups
{
    [ReplicatedEntity(ReplicatedEntityType.ForeignCurrencyExchangeRateHistory, 1, CanValidate = true)]
    public class StoreForeignCurrencyPaymentExchangeRateHistoryDto : MemberwiseEquatable<StoreForeignCurrencyPaymentExchangeRateHistoryDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public int ForeignCurrencyPaymentExchangeRateMasterId { get; set; }
        public int? ModifiedByMasterId { get; set; }
        public DateTime? ModifiedDate { get; set; }
        /// <summary>
        /// OldRate is nullable, so an entry can exist with no prior rate.
        /// </summary>
        public decimal? OldRate { get; set; }
        public decimal NewRate { get; set; }
    }
}
