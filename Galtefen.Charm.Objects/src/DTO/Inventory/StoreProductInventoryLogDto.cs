using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    /// <summary>
    /// Gid-keyed inventory log record with plain int type and non-nullable product links; not
    /// marked for replication, unlike StoreProductInventoryLogDtoRepV3.
    /// </summary>
    public class StoreProductInventoryLogDto : MemberwiseEquatable<StoreProductInventoryLogDto>, IStoreProductInventoryLog, IIdentifiedByGid
    {
        /// <summary>
        /// The global ID of this entity.
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// The user interface ID of this entity.
        /// </summary>
        public int MasterId { get; set; }

        /// <summary>
        /// The global ID of the product which this log entry relates to.
        /// </summary>
        public Guid ProductGid { get; set; }

        /// <summary>
        /// The global ID of the product location which this log entry relates to.
        /// </summary>
        public Guid ProductLocationGid { get; set; }

        /// <summary>
        /// The type of inventory activity which this log entry relates to.
        /// </summary>
        public int InventoryAdjustmentType { get; set; }

        /// <summary>
        /// The new QtyOnHand value of the product after the activity.
        /// </summary>
        public int QtyOnHand { get; set; }

        /// <summary>
        /// The new QtyOnHandReserved value of the product after the activity.
        /// </summary>
        public int QtyOnHandReserved { get; set; }

        /// <summary>
        /// Like the two quantities above, holds the value after the activity, not the change.
        /// </summary>
        public int QtyOnOrder { get; set; }

        public int QtyOnOrderReserved { get; set; }

        /// <summary>
        /// Non-nullable here, unlike in StoreProductInventoryLogDtoRepV3.
        /// </summary>
        public DateTime CreatedTime { get; set; }

        public bool Posted { get; set; }

        public Guid? ProductInventoryAdjustmentGid { get; set; }

        public Guid? InventoryTaskDetailGid { get; set; }

        public Guid? PurchaseOrderGid { get; set; }

        public Guid? ReceiveOrderGid { get; set; }

        public Guid? InvoiceGid { get; set; }

        public Guid? ModifiedByGid { get; set; }

        public Guid? CreatedByGid { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public string Comments { get; set; }
    }
}
