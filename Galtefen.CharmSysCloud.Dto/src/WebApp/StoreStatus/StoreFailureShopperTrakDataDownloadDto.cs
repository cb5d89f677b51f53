using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.StoreStatus
{
    /// <summary>
    /// Per-store ShopperTrak data download state, with the most recent success and failure times
    /// tracked apart.
    /// </summary>
    public class StoreFailureShopperTrakDataDownloadDto : DataObjectDto
    {
        public string Code { get; set; }

        public string CurrentVersion { get; set; }

        /// <summary>
        /// how long ago, as of time of this file retrieve, did this last push data?
        /// </summary>
        public int LastUpdate { get; set; }

        public string Status { get; set; }

        public DateTime? ShopperTrakDataDownloadStateLastSuccess { get; set; }

        public DateTime? ShopperTrakDataDownloadStateLastFailure { get; set; }

        public string ShopperTrakDataDownloadStateLastFailureReason { get; set; }

        /// <summary>
        /// This mainly exists for the filtering in the UI. Not used in C# by default.
        /// </summary>
        public bool HasErrors { get; set; }

    }
}
