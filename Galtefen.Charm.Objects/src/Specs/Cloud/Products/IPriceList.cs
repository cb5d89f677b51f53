/*
 * Cloud price list contract: name, comments, active flag, Gid with an int revision and string
 * revision time, and read-only per-product detail lines with cost, price, SRP and two taxable
 * flags.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Specs.Cloud.Products
{
    public interface IPriceList
    {
        string Name { get; set; }
        string Comments { get; set; }
        bool IsActive { get; set; }

        Guid Gid { get; set; }
        int Rev { get; set; }
        string RevTime { get; set; }

        IEnumerable<IPriceListDetail> Details { get; }
    }

    public interface IPriceListDetail
    {
        Guid ProductGid { get; set; }
        decimal Cost { get; set; }
        decimal Price { get; set; }
        decimal SRP { get; set; }
        bool Taxable { get; set; }
        bool Taxable2 { get; set; }
    }
}
