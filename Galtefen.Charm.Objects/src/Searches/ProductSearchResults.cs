/*
 * One page of product search results: query, paging figures and total. Each hit gives its Gid,
 * style number, title, bin, and price both without and with tax.
 */
using System.Collections.Generic;
using System;

namespace Galtefen.Charm.Objects.Searches
{
    public class ProductSearchResults
    {
        public string Query { get; set; }
        public int Took { get; set; }
        public int Skipped { get; set; }
        public int Total { get; set; }
        public IEnumerable<ProductSearchResultItem> Items { get; set; }
    }

    public class ProductSearchResultItem
    {
        public Guid Gid { get; set; }
        public string StyleNumber { get; set; }
        public string Title { get; set; }
        public decimal Price { get; set; }
        public string Bin { get; set; }
        public decimal PriceWithTax { get; set; }
    }
}
