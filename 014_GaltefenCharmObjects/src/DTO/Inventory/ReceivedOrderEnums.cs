namespace Galtefen.Charm.Objects.DTO.Inventory
{
    /// <summary>
    /// Regular is 0, so it is the default return type.
    /// </summary>
    public enum ReceivedOrderRtvType
    {
        Regular = 0,
        Damaged = 1
    }

    /// <summary>
    /// The numbers do not follow workflow order: Sent is 7, which comes after Cancelled.
    /// </summary>
    public enum ReceivedOrderStatus
    {
        Draft = 1,
        Preparing = 2,
        ReadyForPickup = 3,
        InTransit = 4,
        Received = 5,
        Cancelled = 6,
        Sent = 7
    }
}
