/*
 * One wishlist entry linking a customer, by customerGid, to a product, by productGid, with
 * quantity and free-text notes; CustomerDTO.wishLists holds these.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class CustomerWishlistItemDTO {
    public DateTime dateAdded { get; set; }
    public Guid productGid { get; set; }
    public Guid customerGid { get; set; }
    public int quantity { get; set; }
    public string notes { get; set; }
    public string descrip { get; set; }
    public string forWhom { get; set; }
    /// <summary>
    /// Spelled Gid with a capital G, unlike the gid of the other types, so mapping that matches
    /// names exactly treats it as a different name.
    /// </summary>
    public Guid Gid { get; set; }
  }
}
