using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.StoreStatus
{
    /// <summary>
    /// Per-store ShopperTrak Orbit check state, with the most recent success and failure times
    /// tracked apart.
    /// </summary>
    public class StoreFailureShopperTrakOrbitCheckDto : DataObjectDto
    {
        public string Code { get; set; }

        public string CurrentVersion { get; set; }

        //how long ago, as of time of this file retrieve, did this last push data?
        public int LastUpdate { get; set; }

        public string Status { get; set; }

        public DateTime? ShopperTrakOrbitCheckStateLastSuccess { get; set; }

        public DateTime? ShopperTrakOrbitCheckStateLastFailure { get; set; }

        public string ShopperTrakOrbitCheckStateLastFailureReason { get; set; }

        /// <summary>
        /// This mainly exists for the filtering in the UI. Not used in C# by default.
        /// </summary>
        public bool HasErrors { get; set; }

    }
}
