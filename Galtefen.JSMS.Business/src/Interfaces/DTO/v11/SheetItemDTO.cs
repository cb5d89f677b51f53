/*
 * One cell of a sheet, placed by rowNumber and colNumber, showing a product's picture, identity,
 * prices, description and vendor.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  public class SheetItemDTO {
    
    public int id { get; set; }
    public Guid productGid { get; set; }
    /// <summary>
    /// Prices appear both as decimals and as preformatted strings, with and without tax; nothing
    /// here keeps each pair in step.
    /// </summary>
    public string priceAsString { get; set; }
    public string priceWithTaxAsString { get; set; }
    public int rowNumber { get; set; }
    public int colNumber { get; set; }
    public string pictureUrl { get; set; }
    public int productId { get; set; }
    public string styleNumber { get; set; }
    public string title { get; set; }
    public decimal price { get; set; }
    public decimal priceWithTax { get; set; }
    public string description { get; set; }
    public decimal suggestedRetail { get; set; }
    public int vendorId { get; set; }

    /// <summary>
    /// height and width are plain ints with no unit stated here.
    /// </summary>
    public int height { get; set; }
    public int width { get; set; }
    

  }


}
