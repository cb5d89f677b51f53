using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Invoice;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Invoice
{
    /// <summary>
    /// Registered for replication as an other-payment type; the meaning of the numeric attribute
    /// argument is defined by ReplicatedEntityAttribute. Equality compares members, so any property
    /// added here takes part in change detection between store and cloud.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.OtherPaymentType,1)]
    public class StoreOtherPaymentTypeDto : MemberwiseEquatable<StoreOtherPaymentTypeDto>, IStoreOtherPaymentType, IIdentifiedByGid, IIdentifiedByMasterId
    {
        /// <summary>
        /// The ID of this payment type as seen in the user interface.
        /// </summary>
        /// <value>Must be a positive number.</value>
        public int MasterId { get; set; }

        /// <summary>
        /// The global ID of this payment type.
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// Gets or sets the description of this payment type.
        /// </summary>
        public string Descrip { get; set; }

        /// <summary>
        /// Indicates whether this payment type has expired.
        /// </summary>
        public bool Expired { get; set; }

        /// <summary>
        /// Indicates whether this payment type can only be used for return transactions.
        /// </summary>
        public bool ReturnOnly { get; set; }

        /// <summary>
        /// The ID of the person who last modified this payment type in the user interface.
        /// </summary>
        [Obsolete("To be removed, Use ModifiedBy_MasterId")]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// The ID of the person who last modified this payment type in the user interface.
        /// </summary>
        public int? ModifiedByMasterId { get; set; }

        /// <summary>
        /// The ID of the person who created this payment type in the user interface.
        /// </summary>
        [Obsolete("To be removed, Use CreatedBy_MasterId")]
        public Guid? CreatedBy { get; set; }

        /// <summary>
        /// The ID of the person who created this payment type in the user interface.
        /// </summary>
        public int? CreatedByMasterId { get; set; }

        /// <summary>
        /// The date and time when this payment type was last modified.
        /// </summary>
        public DateTime? ModifiedTime { get; set; }

        /// <summary>
        /// The date and time when this payment type was created.
        /// </summary>
        public DateTime? CreatedTime { get; set; }

        /// <summary>
        /// Gets or sets a note about this entity.
        /// </summary>
        public string Comments { get; set; }
    }
}
