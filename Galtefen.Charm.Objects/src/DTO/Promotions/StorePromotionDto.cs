/*
 * Holds the replicated summary of a promotion, with its code, title and optional date range, and
 * carries its definition as a JSON string.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Promotions
{
    [ReplicatedEntity(ReplicatedEntityType.Promotion, 10, CanValidate = true)]
    public class StorePromotionDto : MemberwiseEquatable<StorePromotionDto>, IIdentifiedByMasterId 
    {
        public int MasterId { get; set; }

        public string Code { get; set; }

        public string Title { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string PromotionDefinitionJson { get; set; }
        
    }
}
