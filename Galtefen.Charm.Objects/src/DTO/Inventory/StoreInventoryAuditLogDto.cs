/*
 * Holds one message of an inventory audit's log, tied to its audit by the nullable
 * InventoryAuditMasterId; TimeStamp may be null.
 */
using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    public class StoreInventoryAuditLogDto : MemberwiseEquatable<StoreInventoryAuditLogDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public int? InventoryAuditMasterId { get; set; }

        public string Message { get; set; }

        public DateTime? TimeStamp { get; set; }
    }
}
