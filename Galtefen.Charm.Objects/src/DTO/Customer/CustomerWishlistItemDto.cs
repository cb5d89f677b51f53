/*
 * Holds one wishlist line for a customer: an optional product Guid, an integer quantity, an
 * optional date added, and free-text notes, ForWhom and description.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class CustomerWishlistItemDto : MemberwiseEquatable<CustomerWishlistItemDto>, IIdentifiedByGid
    {
        public Guid Gid { get; set; }

        public DateTime? DateAdded { get; set; }

        public Guid? Product { get; set; }

        public int Qty { get; set; }

        public string Notes { get; set; }

        public string ForWhom { get; set; }

        public string Descrip { get; set; }
    }
}
