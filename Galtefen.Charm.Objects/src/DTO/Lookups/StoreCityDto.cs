/*
 * Holds one city lookup entry, a Value keyed by MasterId and Gid, marked for replication as City.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Lookups
{
    [ReplicatedEntity(ReplicatedEntityType.City)]
    public class StoreCityDto : MemberwiseEquatable<StoreCityDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }


        public Guid Gid { get; set; }

        public string Value { get; set; }

    }
}
