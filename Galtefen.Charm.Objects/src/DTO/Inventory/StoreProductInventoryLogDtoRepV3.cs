using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    /// <summary>
    /// Replicated inventory log keyed by MasterId links, with Obsolete Gid fields kept beside them.
    /// Equality compares members.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.ProductInventoryLog, 1, CanValidate =true)]
    public class StoreProductInventoryLogDtoRepV3 : MemberwiseEquatable<StoreProductInventoryLogDtoRepV3>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        /// <summary>
        /// The user interface ID of this entity.
        /// </summary>
        public int MasterId { get; set; }

        /// <summary>
        /// The global ID of this entity.
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// The global ID of the product which this log entry relates to.
        /// </summary>
        [Obsolete]
        public Guid Product { get; set; }

        /// <summary>
        /// The user interface ID of the product which this log entry relates to.
        /// </summary>
        /// <remarks>Takes precedence over <see cref="Product"/>.</remarks>
        public int? ProductMasterId { get; set; }

        /// <summary>
        /// The global ID of the product location which this log entry relates to.
        /// </summary>
        [Obsolete]
        public Guid ProductLocation { get; set; }

        /// <summary>
        /// The user interface ID of the product location which this log entry relates to.
        /// </summary>
        /// <remarks>Takes precedence over <see cref="ProductLocation"/>.</remarks>
        public int? ProductLocationMasterId { get; set; }

        /// <summary>
        /// The type of inventory activity which this log entry relates to.
        /// </summary>
        public InventoryAdjustmentType InventoryAdjustmentType { get; set; }

        /// <summary>
        /// The new QtyOnHand value of the product after the activity.
        /// </summary>
        public int QtyOnHand { get; set; }

        /// <summary>
        /// The new QtyOnHandReserved value of the product after the activity.
        /// </summary>
        public int QtyOnHandReserved { get; set; }

        /// <summary>
        /// Holds the value after the activity, like QtyOnHand.
        /// </summary>
        public int QtyOnOrder { get; set; }

        public int QtyOnOrderReserved { get; set; }

        /// <summary>
        /// Nullable, unlike in StoreProductInventoryLogDto.
        /// </summary>
        public DateTime? CreatedTime { get; set; }

        public bool Posted { get; set; }

        /// <summary>
        /// The Obsolete Gid links below each have a MasterId counterpart that new code should fill.
        /// </summary>
        [Obsolete]
        public Guid? ProductInventoryAdjustment { get; set; }

        public int? ProductInventoryAdjustmentMasterId { get; set; }

        /// <summary>
        /// Has no Gid counterpart in this record.
        /// </summary>
        public int? EComOrderMasterId { get; set; }

        [Obsolete]
        public Guid? InventoryTaskDetail { get; set; }

        public int? InventoryTaskDetailMasterId { get; set; }

        [Obsolete]
        public Guid? PurchaseOrder { get; set; }

        public int? PurchaseOrderMasterId { get; set; }

        [Obsolete]
        public Guid? ReceivedOrder { get; set; }

        public int? ReceivedOrderMasterId { get; set; }

        [Obsolete]
        public Guid? Invoice { get; set; }

        public int? InvoiceMasterId { get; set; }

        [Obsolete]
        public Guid? ModifiedBy { get; set; }

        public int? ModifiedByMasterId { get; set; }

        [Obsolete]
        public Guid? CreatedBy { get; set; }

        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public string Comments { get; set; }
    }
}
