/*
 * Holds a string-keyed dictionary of integers, initially empty, and an integer DiscountOrder.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System.Collections.Generic;

public class PackagePromoMatches
{
    public Dictionary<string, int> Items { get; set; }
        = new();

    public int DiscountOrder { get; set; }
}
