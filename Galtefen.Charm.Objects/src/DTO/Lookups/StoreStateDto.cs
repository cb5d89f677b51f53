/*
 * Holds one state lookup entry with a Code and a Value, keyed by MasterId and Gid, marked for
 * replication as State.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;


namespace Galtefen.Charm.Objects.DTO.Lookups
{
    [ReplicatedEntity(ReplicatedEntityType.State)]
    public class StoreStateDto : MemberwiseEquatable<StoreStateDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public Guid Gid { get; set; }

        public string Code { get; set; }

        public string Value { get; set; }
    }
}
