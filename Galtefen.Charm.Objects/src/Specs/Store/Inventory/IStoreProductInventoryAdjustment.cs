/*
 * Read-only adjustment summary: an internal-move flag, total quantities out and in, total cost and
 * retail, creating and modifying user and time, and comments.
 */
using System;

namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    public interface IStoreProductInventoryAdjustment : IIdentifiedByGid
    {
        bool IsInternalMove { get; }

        int TotalQtyOut { get; }
        int TotalQtyIn { get; }
        decimal TotalCost { get; }
        decimal TotalRetail { get; }

        Guid CreatedBy { get; }
        DateTime CreatedTime { get; }
        Guid ModifiedBy { get; }
        DateTime ModifiedTime { get; }

        string Comments { get; }
    }
}
