/*
 * Names the kinds of entity handled by replication, each pinned to an explicit integer value.
 */
#region


#endregion

namespace Galtefen.Charm.Replication.Common
{
    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no named member.
    /// </summary>
    public enum ReplicatedEntityType
    {
        CharmStoreUser = 1,

        PurchaseOrder = 2,

        ProductVendor = 3,

        SystemSetting = 4,

        Product = 5,

        Customer = 6,

        ReceiveOrder = 7,

        CharmStoreGroup = 8,

        ProductLocation = 9,

        ProductInventoryLog = 10,

        InventoryTask = 11,

        Invoice = 12,

        ProductInventoryAdjustment = 13,

        OtherPaymentType = 14,

        TenderType = 15,

        Promotion = 16
    }
}
