/*
 * One item a customer wants: the product as an Obsolete Guid and a nullable int MasterId, a
 * quantity, the date it was added, free-text notes, a description and who it is for.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class StoreCustomerWishlistItemDto : MemberwiseEquatable<StoreCustomerWishlistItemDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public Guid Gid { get; set; }

        public int MasterId { get; set; }

        public DateTime? DateAdded { get; set; }
        [Obsolete]
        public Guid? Product { get; set; }

        public int? ProductMasterId { get; set; }

        public int Qty { get; set; }

        public string Notes { get; set; }

        public string ForWhom { get; set; }

        public string Descrip { get; set; }
    }
}
