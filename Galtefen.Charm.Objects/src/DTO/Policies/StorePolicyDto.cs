/*
 * Describes a policy by code and title, with active and signature-required flags, created and
 * modified audit fields, comments and its collection of texts. It is replicated as Policy with
 * CanValidate set.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Policies
{
    [ReplicatedEntity(ReplicatedEntityType.Policy, 5, CanValidate = true)]
    public class StorePolicyDto : MemberwiseEquatable<StorePolicyDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public string Code { get; set; }
        
        public string Title { get; set; }
        
        public bool IsActive { get; set; }
        
        public bool RequiresSignature { get; set; }
        
        public int? ModifiedByMasterId { get; set; }
        
        public int? CreatedByMasterId { get; set; }
        
        /// <summary>
        /// Each text points back here through PolicyMasterId and carries its own PolicyTextVersion.
        /// </summary>
        public IEnumerable<StorePolicyTextDto> PolicyTexts { get; set; }

        public DateTime? ModifiedTime { get; set; }
        
        public DateTime? CreatedTime { get; set; }
        
        public string Comments { get; set; }
    }
}
