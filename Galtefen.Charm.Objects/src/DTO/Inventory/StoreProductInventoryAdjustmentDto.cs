using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    /// <summary>
    /// Replicated inventory adjustment with CanValidate set. Equality compares members, including
    /// Details.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.ProductInventoryAdjustment, 50, CanValidate =true)]
    public class StoreProductInventoryAdjustmentDto : MemberwiseEquatable<StoreProductInventoryAdjustmentDto>, IIdentifiedByMasterId
    {
        /// <summary>
        /// The user interface ID of this entity.
        /// </summary>
        public int MasterId { get; set; }

        /// <summary>
        /// The global ID of this entity.
        /// </summary>
        public Guid? Gid { get; set; }

        /// <summary>
        /// Nullable, so unknown posting state differs from false.
        /// </summary>
        public bool? IsPosted { get; set; }

        public DateTime? PostedDate { get; set; }

        /// <summary>
        /// Indicates the number of distinct products with decremented inventory that where involved in the adjustment.
        /// </summary>
        public int? UniqueProductsOut { get; set; }

        /// <summary>
        /// Indicates the number of distinct products with incremented inventory that where involved in the adjustment.
        /// </summary>
        public int? UniqueProductsIn { get; set; }

        public int? ProductLocationMasterId { get; set; }

        public int? ModelVersion { get; set; }

        public ProductInventoryAdjustmentStatus? Status { get; set; }

        public ProductInventoryAdjustmentType? Type { get; set; }

        public bool? InventoryImpactNotLogged { get; set; }

        public string Number { get; set; }

        public bool IsInternalMove { get; set; }

        /// <summary>
        /// These totals are stored as sent; this record does not derive them from Details.
        /// </summary>
        public int TotalQtyOut { get; set; }

        public int TotalQtyIn { get; set; }

        public decimal TotalCost { get; set; }

        public decimal TotalRetail { get; set; }

        /// <summary>
        /// Optional links to the task, audit or order that caused this adjustment.
        /// </summary>
        public int? InventoryTaskMasterId { get; set; }

        public int? InventoryAuditMasterId { get; set; }

        public int? ModifiedByMasterId { get; set; }

        public int? CreatedByMasterId { get; set; }

        public int? InventoryOrderMasterId { get; set; }

        public string Comments { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public DateTime? CreatedTime { get; set; }

        /// <summary>
        /// May be null or empty when no lines are sent.
        /// </summary>
        public IEnumerable<StoreProductInventoryAdjustmentDetailDto> Details { get; set; }
    }
}
