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
    }
}
