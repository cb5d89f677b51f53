/*
 * State lookup record shaped like the city one, with Code in place of FiscalCode and no
 * replication attribute.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.DTO.Lookups
{
    public class StateDto : MemberwiseEquatable<StateDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }
        public string Code { get; set; }
        public string Value {get;set;}
    }
}
