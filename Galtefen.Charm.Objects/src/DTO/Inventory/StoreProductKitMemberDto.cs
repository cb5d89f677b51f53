/*
 * Links a kit product to one member product by nullable master ids, with a Sequence int and a
 * per-member Price; it carries both a MasterId and a Gid.
 */
using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    public class StoreProductKitMemberDto : MemberwiseEquatable<StoreProductKitMemberDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public int MasterId { get; set; }

        public Guid Gid { get; set; }

        public int Sequence { get; set; }

        public decimal Price { get; set; }

        public int? ProductMasterId { get; set; }

        public int? MemberProductMasterId { get; set; }
    }
}
