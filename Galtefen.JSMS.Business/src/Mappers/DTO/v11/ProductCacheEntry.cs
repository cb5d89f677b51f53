using System;

namespace Galtefen.JSMS.Business.Mappers.DTO.v11
{
    /// <summary>
    /// What a book sheet's item shows of its product, kept by product gid so that a whole book can
    /// be mapped without reading each product again.
    /// </summary>
    public class ProductCacheEntry
    {
        public int productId { get; set; }
        public Guid productGid { get; set; }
        public string styleNumber { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public decimal price { get; set; }
        public decimal priceWithTax { get; set; }
    }
}
