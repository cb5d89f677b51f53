/*
 * One ordered product line: product Gid, style number, title, quantity, item cost and total cost.
 */
using System;

namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    public interface IStorePurchaseOrderDetail : IIdentifiedByGid
    {
        Guid ProductGid { get; set; }

        string StyleNumber { get; set; }
        string Title { get; set; }
        int QtyOrdered { get; set; }
        decimal ItemCost { get; set; }
        decimal TotalCost { get; set; }

    }
}
