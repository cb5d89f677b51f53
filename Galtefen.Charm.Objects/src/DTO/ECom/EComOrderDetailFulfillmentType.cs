namespace Galtefen.Charm.Objects.DTO.ECom
{
    /// <summary>
    /// The values are not contiguous (there is no 3), so casts from stored integers may hit
    /// undefined values.
    /// </summary>
    public enum EComOrderDetailFulfillmentType
    {
        Pending = 1,
        Picked = 2,
        Refund = 4,
        StoreCredit = 5,
        ReplacementItem = 6,
        ToBeExchanged = 7,
        // The names the store's model, the screens and the receipts use. The initial state, a line
        // picked from a store location and a line to exchange are the members above under other names.
        NotSpecified = Pending,
        PickedUpFromStore = Picked,
        OnSite = Picked,
        CompletedFulfillment = Picked,
        ForExchange = ToBeExchanged,
        Return = 8,
        PickedUpFromStoreDmgRefund = 9,
        DiscontinuedRefund = 10,
    }
}
