using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    /// <summary>
    /// Child row of an inventory task, sent inside StoreInventoryTaskDto.Details rather than
    /// replicated by itself. Equality compares members, so every count and flag change makes the
    /// row differ from its stored copy.
    /// </summary>
    public class StoreInventoryTaskDetailDto : MemberwiseEquatable<StoreInventoryTaskDetailDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        /// <summary>
        /// The global ID of this detail.
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// The user interface ID of this detail.
        /// </summary>
        /// <value>Must be a positive number.</value>
        public int MasterId { get; set; }

        /// <summary>
        /// Indicates whether this detail has been marked to be recounted later.
        /// </summary>
        public bool FlagAsWrongCount { get; set; }

        /// <summary>
        /// Indicates whether this detail still needs to be counted.
        /// </summary>
        public bool NeedsRecount { get; set; }

        /// <summary>
        /// Indicates whether the system quantity of this detail changed after this detail row was created.
        /// </summary>
        public bool QtySystemChangedSinceCreation { get; set; }

        /// <summary>
        /// The global ID of the counted product.
        /// </summary>
        public Guid? Product { get; set; }

        /// <summary>
        /// The user interface ID of the counted product.
        /// </summary>
        /// <remarks>Takes precedence over <see cref="Product"/>.</remarks>
        public int? ProductMasterId { get; set; }

        /// <summary>
        /// The global ID of the counted location.
        /// </summary>
        public Guid? Location { get; set; }

        /// <summary>
        /// The user interface ID of the counted location.
        /// </summary>
        /// <remarks>Takes precedence over <see cref="Location"/>.</remarks>
        public int? LocationMasterId { get; set; }

        /// <summary>
        /// The date and time when of the count.
        /// </summary>
        public DateTime? TimeCounted { get; set; }

        /// <summary>
        /// The counted quantity. 
        /// </summary>
        public int? QtyCounted { get; set; }

        /// <summary>
        /// The system qty of the counted product at the time of the count.
        /// </summary>
        public int? QtySystem { get; set; }

        /// <summary>
        /// Plain flag replicated with the row; its meaning is not set by this record.
        /// </summary>
        public bool IsRecent { get; set; }

        /// <summary>
        /// The ID of the person who last modified this detail in the user interface.
        /// </summary>
        [Obsolete("To be removed, Use ModifiedBy_MasterId")]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// The ID of the person who last modified this detail in the user interface.
        /// </summary>
        public int? ModifiedByMasterId { get; set; }

        /// <summary>
        /// The ID of the person who created this detail in the user interface.
        /// </summary>
        [Obsolete("To be removed, Use CreatedBy_MasterId")]
        public Guid? CreatedBy { get; set; }

        /// <summary>
        /// The ID of the person who created this detail in the user interface.
        /// </summary>
        public int? CreatedByMasterId { get; set; }

        /// <summary>
        /// The date and time when this detail was last modified.
        /// </summary>
        public DateTime? ModifiedTime { get; set; }

        /// <summary>
        /// The date and time when this detail was created.
        /// </summary>
        public DateTime? CreatedTime { get; set; }

        /// <summary>
        /// Gets or sets a note about this entity.
        /// </summary>
        public string Comments { get; set; }
    }
}
