/*
 * Holds one country lookup entry with a Value and a FiscalCode, keyed by MasterId and Gid. Its
 * replication attribute passes 1 and sets CanValidate.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Lookups
{
    [ReplicatedEntity(ReplicatedEntityType.Country, 1, CanValidate = true)]

    public class StoreCountryDto : MemberwiseEquatable<StoreCountryDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }


        public Guid Gid { get; set; }

        public string Value { get; set; }

        public string FiscalCode { get; set; }
    }
}
