/*
 * Describes one line of an inventory adjustment. It names the product and product location by
 * nullable master ids and carries four signed int changes: on-hand, on-hand reserved, on-order and
 * on-order reserved.
 */
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    public class StoreProductInventoryAdjustmentDetailDto : MemberwiseEquatable<StoreProductInventoryAdjustmentDetailDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public int? ProductMasterId { get; set; }

        public int? ProductLocationMasterId { get; set; }

        public int QtyOnHandAdjustment { get; set; }

        public int QtyOnHandReservedAdjustment { get; set; }

        public int QtyOnOrderAdjustment { get; set; }

        public int QtyOnOrderReservedAdjustment { get; set; }
    }
}
