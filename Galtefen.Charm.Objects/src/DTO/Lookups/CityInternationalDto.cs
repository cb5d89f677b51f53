/*
 * Lookup record for an international city, with MasterId and Gid identifiers, a fiscal code and a
 * value string, tagged as a replicated entity that can be validated.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.DTO.Lookups
{
    [ReplicatedEntity(ReplicatedEntityType = ReplicatedEntityType.CityInternational, CanValidate = true)]
    public class CityInternationalDto : MemberwiseEquatable<CityInternationalDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }

        /// <summary>
        /// A plain settable string; nothing here checks its format.
        /// </summary>
        public string FiscalCode { get; set; }
        public string Value {get;set;}
    }
}
