/*
 * Read-only inventory task: title, optional user, location and vendor links, created and completed
 * dates, optional style and count totals, type, status and its detail lines.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    public interface IStoreInventoryTask : IIdentifiedByGid
    {
        string Title { get; }
        Guid? AssignedUserGid { get; }
        Guid? LocationGid { get; }
        Guid? VendorGid { get; }
        DateTime? CreatedDate { get; }
        DateTime? CompletedDate { get; }
        int? TotalStyles { get; }
        int? TotalQtyCounted { get; }

        InventoryTaskType Type { get; }
        InventoryTaskStatus Status { get; }

        IEnumerable<IStoreInventoryTaskDetail> Details { get; }
    }
}
