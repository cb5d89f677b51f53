/*
 * Holds the current exchange rate for one foreign currency, linked by ForeignCurrencyMasterId. It
 * also keeps an Active flag and who last changed the rate and when, and it is replicated with
 * CanValidate set.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Lookups
{

    [ReplicatedEntity(ReplicatedEntityType.ForeignCurrencyExchangeRate, 1, CanValidate = true)]
    public class StoreForeignCurrencyPaymentExchangeRateDto : MemberwiseEquatable<StoreForeignCurrencyPaymentExchangeRateDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public int ForeignCurrencyMasterId { get; set; }
        public decimal Rate { get; set; }
        public DateTime? LastModifiedDate { get; set; }
        public int? LastModifiedByUserMasterId;
        public bool Active { get; set; }
    }
}
