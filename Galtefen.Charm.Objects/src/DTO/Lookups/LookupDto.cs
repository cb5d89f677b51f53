using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Lookups
{
    /// <summary>
    /// A generic lookup carries information about any DTO, identified by master ID and GID.
    /// </summary>
    public class LookupDto : MemberwiseEquatable<LookupDto>, IIdentifiedByMasterId
    {
        /// <inheritdoc />
        public int MasterId { get; set; }
        
        /// <inheritdoc />
        public Guid Gid { get; set; }
        
        /// <summary>
        /// The value of the lookup
        /// </summary>
        public string Value { get; set; }
        
    }
}
