using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs.Cloud.Products;

namespace Galtefen.Charm.Objects.DTO.Pulling.PriceLists
{
    /// <summary>
    /// The revision of the store's active price list that the cloud holds; the store compares it
    /// with its own before pulling the whole list.
    /// </summary>
    public class PriceListSummaryDto
    {
        public Guid PriceListGid { get; set; }
        public int PriceListRev { get; set; }
        public string PriceListRevTime { get; set; }
    }

    /// <summary>
    /// A whole price list as the store pulls it: one detail per product.
    /// </summary>
    public class PriceListDto : IPriceList
    {
        public string Name { get; set; }
        public string Comments { get; set; }
        public bool IsActive { get; set; }
        public Guid Gid { get; set; }
        public int Rev { get; set; }
        public string RevTime { get; set; }
        public IEnumerable<PriceListDetailDto> Details { get; set; } = new List<PriceListDetailDto>();

        IEnumerable<IPriceListDetail> IPriceList.Details => Details;
    }

    public class PriceListDetailDto : IPriceListDetail
    {
        public Guid ProductGid { get; set; }
        public decimal Cost { get; set; }
        public decimal Price { get; set; }
        public decimal SRP { get; set; }
        public bool Taxable { get; set; }
        public bool Taxable2 { get; set; }
    }
}
