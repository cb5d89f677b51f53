/*
 * One counted product at a location: system and counted quantities, both nullable, the count time,
 * and wrong-count, recount, changed-since-creation and recent flags.
 */
using System;

namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    public interface IStoreInventoryTaskDetail : IIdentifiedByGid
    {
        bool FlagAsWrongCount { get; set; }
        bool NeedsRecount { get; set; }
        bool QtySystemChangedSinceCreation { get; set; }
        Guid ProductGid { get; set; }
        Guid LocationGid { get; set; }
        DateTime? TimeCounted { get; set; }
        int? QtyCounted { get; set; }
        int? QtySystem { get; set; }
        bool IsRecent { get; set; }
    }
}
