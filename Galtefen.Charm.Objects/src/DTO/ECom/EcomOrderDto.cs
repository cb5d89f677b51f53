/*
 * Data shapes for a click-and-collect online order, its lines, and the enums for order state, line
 * fulfilment kind and order type. Both classes hold only settable properties and inherit from
 * MemberwiseEquatable.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Ecom
{
    [ReplicatedEntity(ReplicatedEntityType = ReplicatedEntityType.EComOrder, CanValidate = true)]
    public class EcomOrderDto : MemberwiseEquatable<EcomOrderDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }
        public EComOrderType Type { get; set; }

        public EComOrderState State { get; set; }
        

        public string OrderNumber { get; set; }

        public DateTime? FulfilledDate { get; set; }
        
        public DateTime? PickedDate { get; set; }

        public DateTime? OrderDate { get; set; }
        public int CustomerMasterId { get; set; }

        public int NumItems { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Total { get; set; }

        /// <summary>
        /// Nullable, unlike CustomerMasterId, so an order can carry no picker.
        /// </summary>
        public int? PickedByMasterId { get; set; }
    }

    public class EcomOrderDetailDto : MemberwiseEquatable<EcomOrderDetailDto>
    {
        public int ProductMasterId { get; set; }
        public int QtyOrdered { get; set; }
        public int QtyPicked { get; set; }
        public int? PickedLocationMasterId { get; set; }

        public EComOrderDetailFulfillmentType Type { get; set; }
    }

    /// <summary>
    /// Values are explicit and skip 3, so a stored integer maps to a member only through these
    /// exact numbers.
    /// </summary>
    public enum EComOrderDetailFulfillmentType
    {
        Pending = 1,
        Picked = 2,
        Refund = 4,
        StoreCredit = 5,
        ReplacementItem = 6,
        ToBeExchanged = 7
    }

    /// <summary>
    /// Cancelled is -1, below New, so a check like State &gt;= Processing never counts a cancelled
    /// order.
    /// </summary>
    public enum EComOrderState
    {
        New = 1,
        ErroredInStore = 4,
        Pending = 5,
        Processing = 10,
        Exceptions = 11,
        ReadyForPickup = 20,
        Fulfilled = 30,
        Cancelled = -1
    }

    public enum EComOrderType
    {
        /// <summary>
        /// No enum here defines 0, so an unset property (default 0) matches no named member.
        /// </summary>
        ClickAndCollect = 1
    }
}
