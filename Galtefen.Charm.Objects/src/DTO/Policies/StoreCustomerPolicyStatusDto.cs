/*
 * Tracks where one customer stands on one policy and policy text. It holds a state, the dates the
 * policy was shown and opted into or out of, an optional signature as bytes, and a log of entries.
 * IsCurrentlyOptedIn and NeedsToBeShown are plain stored flags rather than values derived from the
 * dates, so whoever fills the object sets them.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Policies
{
    [ReplicatedEntity(ReplicatedEntityType.CustomerPolicyStatus, 5, CanValidate = true)]
    public class StoreCustomerPolicyStatusDto : MemberwiseEquatable<StoreCustomerPolicyStatusDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        
        public int? CustomerMasterId { get; set; }
        
        public int? PolicyMasterId { get; set; }
        
        public int? PolicyTextMasterId { get; set; }
        
        public CustomerPolicyState State { get; set; }
        
        public DateTime? PolicyShownDate { get; set; }
        
        public DateTime? PolicyOptInDate { get; set; }
        
        public DateTime? PolicyOptOutDate { get; set; }
        
        public byte[] CustomerSignature { get; set; }

        public bool IsCurrentlyOptedIn { get; set; }

        public bool NeedsToBeShown { get; set; }

        public IEnumerable<StoreCustomerPolicyStatusLogDto> LogEntries { get; set; }
    }
}
