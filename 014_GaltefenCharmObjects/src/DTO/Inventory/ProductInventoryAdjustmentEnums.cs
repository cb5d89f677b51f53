namespace Galtefen.Charm.Objects.DTO.Inventory
{
    /// <summary>
    /// Draft is 0, so a new default adjustment starts as Draft.
    /// </summary>
    public enum ProductInventoryAdjustmentStatus
    {
        Draft = 0,
        PendingApproval = 1,
        Posted = 20
    }

    /// <summary>
    /// The 30s group the receipt-driven adjustments; PendingConversion is 0 and is therefore the
    /// default.
    /// </summary>
    public enum ProductInventoryAdjustmentType
    {
        PendingConversion = 0,
        LegacyAdjustment = 1,
        InternalMove = 10,
        RegularAdjustment = 20,
        AdvancedAdjustment = 21,
        ReceiveOrderReceiptAdjustment = 30,
        TransferReceiptAdjustment = 31,
        InventoryTaskAdjustment = 32,
        InventoryAuditAdjustment = 33
    }
}
