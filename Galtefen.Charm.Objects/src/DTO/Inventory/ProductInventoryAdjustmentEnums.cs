namespace Galtefen.Charm.Objects.DTO.Inventory
{
    /// <summary>
    /// Draft is 0, so a new default adjustment starts as Draft.
    /// </summary>
    public enum ProductInventoryAdjustmentStatus
    {
        Draft = 0,
        PendingApproval = 1,
        Posted = 20,

        draft = Draft,
        posted = Posted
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
        InventoryAuditAdjustment = 33,
        /// <summary>
        /// Clears a location's on-hand stock (ProductLocationInventoryWipeService).
        /// </summary>
        Wipe = 40,
        /// <summary>
        /// A wipe that also clears reserved and on-order quantities.
        /// </summary>
        AdminWipe = 41,

        // The business model's names for the same types. ProductInventoryAdjustment.AssignNumber
        // has one case per type and prefixes the number with the stored value (undefined "00-",
        // legacy "001-", move "MVA-10-", orderReceive "20-", orderReceiveUndo "21-", orderShip
        // "30-" ... orderCancel "33-").
        undefined = PendingConversion,
        legacy = LegacyAdjustment,
        move = InternalMove,
        orderReceive = RegularAdjustment,
        orderReceiveUndo = AdvancedAdjustment,
        orderShip = ReceiveOrderReceiptAdjustment,
        orderReserve = TransferReceiptAdjustment,
        orderRelease = InventoryTaskAdjustment,
        orderCancel = InventoryAuditAdjustment,
        // MoveManager's move between locations.
        moveProductRequest = InternalMove,
        // The adjustments the receive-order and store-transfer screens create for what was not
        // received.
        AdjustmentIn = ReceiveOrderReceiptAdjustment,
        StoreTransferAdjustment = TransferReceiptAdjustment,
        // The two types whose lines keep their own location (EffectiveProductLocation): legacy
        // adjustments, rebuilt with one line per product and location, and moves.
        first = LegacyAdjustment,
        thirteenth = InternalMove
    }
}
