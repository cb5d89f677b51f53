/*
 * Full product record: identity, style number, title and descriptions, price and cost, vendor,
 * stock and web fields, group membership, bin, and lists of linked products and images. The
 * constructor creates empty lists for all six collections, so code can add links, group members
 * and images without null checks. The four ProductLinkDTO lists and productImages are public
 * fields, while groupMembers is a property.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
  public class ProductDTO {
    public int id { get; set; }
    public string styleNumber { get; set; }
    public string title { get; set; }
    public string image { get; set; }
    /// <summary>
    /// priceAsString and price are kept separately; nothing here keeps them in step.
    /// </summary>
    public string priceAsString { get; set; }
    public decimal price { get; set; }
    public string vendor { get; set; }
    public bool inStock { get; set; }
    public string description { get; set; }
    public Guid gid { get; set; }
    public int webQuantity { get; set; }
    /// <summary>
    /// cost is a string while price and suggestedRetail are decimal.
    /// </summary>
    public string cost { get; set; }
    public string webDescription { get; set; }
    public bool webVisible { get; set; }
    public string groupOptionName { get; set; }
    public Guid groupGid { get; set; }
    public string groupValue { get; set; }
    /// <summary>
    /// suggestedProducts, relatedProducts, productsRelated and productsSuggested are four separate
    /// lists; nothing here ties one pair to the other.
    /// </summary>
    public List<ProductLinkDTO> suggestedProducts;
    public List<ProductLinkDTO> relatedProducts;
    public List<ProductLinkDTO> productsRelated;
    public List<ProductLinkDTO> productsSuggested;
    public List<ProductGroupMemberDTO> groupMembers { get; set; }
    public string vendorGid { get; set; }
    public int productType { get; set; } //See ProductType.cs
    public string vendorSku { get; set; }
    public decimal suggestedRetail { get; set; }
    public string bin { get; set; }
    public List<ProductImageDTO> productImages;

    public ProductDTO() {
      suggestedProducts = new List<ProductLinkDTO>();
      relatedProducts = new List<ProductLinkDTO>();
      productsRelated = new List<ProductLinkDTO>();
      productsSuggested = new List<ProductLinkDTO>();
      groupMembers = new List<ProductGroupMemberDTO>();
      productImages = new List<ProductImageDTO>();
    }
  }
}
