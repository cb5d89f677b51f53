using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    /// <summary>
    /// Replicated inventory task with CanValidate set. Equality compares members, including the
    /// Details collection, so a change in any detail row makes the whole task differ.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.InventoryTask, 100, CanValidate =true)]
    public class StoreInventoryTaskDto : MemberwiseEquatable<StoreInventoryTaskDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        /// <summary>
        /// The global ID of this task.
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// The user interface ID of this task.
        /// </summary>
        /// <value>Must be a positive number.</value>
        public int MasterId { get; set; }

        /// <summary>
        /// The title of this task.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The global ID of the person assigned to this task.
        /// </summary>
        [Obsolete]
        public Guid? AssignedUser { get; set; }

        /// <summary>
        /// The user interface ID of the person assigned to this task.
        /// </summary>
        /// <remarks>Takes precedence over <see cref="AssignedUser"/>.</remarks>
        public int? AssignedUserMasterId { get; set; }

        /// <summary>
        /// The global ID of the location counted in this task.
        /// </summary>
        [Obsolete]
        public Guid? Location { get; set; }

        /// <summary>
        /// The user interface id of the location counted in this task.
        /// </summary>
        public int? LocationMasterId { get; set; }

        /// <summary>
        /// The global ID of the counted vendor products.
        /// </summary>
        [Obsolete]
        public Guid? Vendor { get; set; }

        /// <summary>
        /// The user interface ID of the counted vendor products.
        /// </summary>
        public int? VendorMasterId { get; set; }

        /// <summary>
        /// The date when this task was created.
        /// </summary>
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// The date when this task was completed.
        /// </summary>
        public DateTime? CompletedDate { get; set; }

        /// <summary>
        /// Nullable running totals, so unset differs from zero; the InSystem totals below are not
        /// nullable and default to zero.
        /// </summary>
        public int? TotalStyles { get; set; }

        public int? TotalQtyCounted { get; set; }

        /// <summary>
        /// The type of this task.
        /// </summary>
        public InventoryTaskType Type { get; set; }

        /// <summary>
        /// The status of this task.
        /// </summary>
        public InventoryTaskStatus Status { get; set; }

        /// <summary>
        /// Returns the collection of child detail entities.
        /// </summary>
        public IEnumerable<StoreInventoryTaskDetailDto> Details { get; set; }

        /// <summary>
        /// Tells when the InSystem totals and values were taken; null when not recorded.
        /// </summary>
        public InventoryValuesUpdateTime? InventoryValuesUpdateTime { get; set; }

        public int TotalStylesInSystem { get; set; }

        public int TotalQtyInSystem { get; set; }

        public decimal TotalValueInSystem { get; set; }

        /// <summary>
        /// Nullable, so a task with no progress figure differs from one at zero percent.
        /// </summary>
        public decimal? CompletedPercent { get; set; }

        public int TotalQtyDiscrepancies { get; set; }

        public decimal TotalValueDiscrepancies { get; set; }

        /// <summary>
        /// Links this task to a parent audit; null for a task outside any audit.
        /// </summary>
        public int? InventoryAuditMasterId { get; set; }

        /// <summary>
        /// Numbering within an audit, separate from MasterId.
        /// </summary>
        public int TaskNumber { get; set; }

        /// <summary>
        /// The ID of the person who last modified this task in the user interface.
        /// </summary>
        [Obsolete("To be removed, Use ModifiedBy_MasterId")]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// The ID of the person who last modified this task in the user interface.
        /// </summary>
        public int? ModifiedByMasterId { get; set; }

        /// <summary>
        /// The ID of the person who created this task in the user interface.
        /// </summary>
        [Obsolete("To be removed, Use CreatedBy_MasterId")]
        public Guid? CreatedBy { get; set; }

        /// <summary>
        /// The ID of the person who created this task in the user interface.
        /// </summary>
        public int? CreatedByMasterId { get; set; }

        /// <summary>
        /// The date and time when this task was last modified.
        /// </summary>
        public DateTime? ModifiedTime { get; set; }

        /// <summary>
        /// The date and time when this task was created.
        /// </summary>
        public DateTime? CreatedTime { get; set; }

        /// <summary>
        /// Gets or sets a note about this entity.
        /// </summary>
        public string Comments { get; set; }
    }
}
