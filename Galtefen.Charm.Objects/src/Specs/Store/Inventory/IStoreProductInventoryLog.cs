/*
 * One inventory log row for a product at a product location: on-hand, reserved and on-order
 * quantities, a posted flag, optional links to the adjustment, task detail, purchase order,
 * receive order or invoice, and audit fields.
 */
using System;

namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    public interface IStoreProductInventoryLog : IIdentifiedByGid
    {
        Guid ProductGid { get; set; }
        Guid ProductLocationGid { get; set; }

        /// <summary>
        /// A plain int rather than an enum, so any value is accepted here.
        /// </summary>
        int InventoryAdjustmentType { get; set; }

        int QtyOnHand { get; set; }
        int QtyOnHandReserved { get; set; }
        int QtyOnOrder { get; set; }
        int QtyOnOrderReserved { get; set; }

        DateTime CreatedTime { get; set; }

        bool Posted { get; set; }

        Guid? ProductInventoryAdjustmentGid { get; set; }
        Guid? InventoryTaskDetailGid { get; set; }
        Guid? PurchaseOrderGid { get; set; }
        Guid? ReceiveOrderGid { get; set; }
        Guid? InvoiceGid { get; set; }

        Guid? ModifiedByGid { get; set; }
        Guid? CreatedByGid { get; set; }
        DateTime? ModifiedTime { get; set; }
        string Comments { get; set; }
    }
}
