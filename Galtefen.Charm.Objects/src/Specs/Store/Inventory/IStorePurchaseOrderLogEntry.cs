/*
 * A timestamped message in a purchase order's log.
 */
using System;

namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    public interface IStorePurchaseOrderLogEntry : IIdentifiedByGid
    {
        DateTime TimeStamp { get; set; }
        string Message { get; set; }
    }
}
