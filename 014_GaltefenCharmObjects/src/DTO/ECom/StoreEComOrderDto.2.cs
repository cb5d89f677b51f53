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
        Cancelled = -1
    }

    public enum EComOrderType
    {
        /// <summary>
        /// This is the only order type, and it is 1, so a default of 0 is not a defined member.
        /// </summary>
        ClickAndCollect = 1
    }
}
