/*
 * Holds one currency lookup entry, a Code and a Value keyed by MasterId alone with no Gid. It is
 * replicated as Currency with CanValidate set.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Lookups
{
    [ReplicatedEntity(ReplicatedEntityType.Currency, 1, CanValidate = true)]
    public class StoreCurrencyDto : MemberwiseEquatable<StoreCurrencyDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public string Code { get; set; }

        public string Value { get; set; }

    }
}
