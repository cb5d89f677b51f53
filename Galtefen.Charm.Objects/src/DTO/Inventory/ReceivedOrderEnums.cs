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
        Sent = 7,

        // The Spanish names of the same statuses (ReceivedOrder.TransferStatusText titles each one).
        Borrador = Draft,
        Preparando = Preparing,
        ListoParaRecoger = ReadyForPickup,
        EnTransito = InTransit,
        Recibido = Received,
        Cancelado = Cancelled,
        Enviado = Sent,

        // The older names. A new receive order starts Open and a new transfer out NotSet, which the
        // transfer screen shows as "Draft"; its Ready_For_Receiving is "Ready For Pickup" and
        // Submitted, set once the transfer is sent, is "Sent". A downloaded incoming transfer waits
        // for its receipt to be verified (AwaitingRecVerification, pendingreceipt) until it is
        // received. A voided or canceled order is cancelled.
        Open = Draft,
        NotSet = Draft,
        Ready_For_Receiving = ReadyForPickup,
        Submitted = Sent,
        AwaitingRecVerification = InTransit,
        pendingreceipt = InTransit,
        canceled = Cancelled,
        voided = Cancelled
    }
}
