using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.ECom
{
    /// <summary>
    /// Cancelled is negative and sits below every active state, so ordering comparisons treat it as
    /// the lowest.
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
        Cancelled = -1,

        // The store's names for the same states. A downloaded order is posted back to the site as
        // Store_Accepted or Failed_Store_Validation, so those are the two download outcomes
        // (Pending, ErroredInStore); the store then begins processing a Received order, the one it
        // accepted.
        Received = Pending,
        Store_Accepted = Pending,
        Failed_Store_Validation = ErroredInStore,
        // The eCom tab lists every state once and shows ErroredInStore under this name.
        Error = ErroredInStore,
        ReadyForPickUp = ReadyForPickup,
        // The final state of a collected order (FulfilledDate is set on pickup).
        PickedUpAndReceipted = Fulfilled
    }

    public enum EComOrderType
    {
        /// <summary>
        /// This is the only order type, and it is 1, so a default of 0 is not a defined member.
        /// </summary>
        ClickAndCollect = 1,
        ClickCollect = ClickAndCollect
    }
}
