/*
 * Flat row for a product search hit: style number, title, quantity, price, integer id and Guid,
 * with no behaviour.
 */
using System;

namespace Galtefen.JSMS.Business.DataAccess
{
    public class ProductSearch
    {
        public string styleNumber { get;set;}
        public string title { get; set;}
        public int qty { get; set; }
        public decimal price { get; set; }
        public int id { get; set; }
        public Guid gid { get; set; }

    }
}
