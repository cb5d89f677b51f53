/*
 * Holds one version of a policy's HTML text, tied to its policy by PolicyMasterId and numbered by
 * PolicyTextVersion. It carries the same created and modified audit fields as the policy.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Policies
{
    public class StorePolicyTextDto : MemberwiseEquatable<StorePolicyTextDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        
        public int PolicyMasterId { get; set; }
        
        public string PolicyHtml { get; set; }
        
        public int PolicyTextVersion { get; set; }
        
        public int? ModifiedByMasterId { get; set; }
        
        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }
        
        public DateTime? CreatedTime { get; set; }
        
        public string Comments { get; set; }
    }
}
