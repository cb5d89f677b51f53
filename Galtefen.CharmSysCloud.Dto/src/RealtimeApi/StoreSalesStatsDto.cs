/*
 * Request and response shapes for store sales statistics over a date range. A request gives start
 * and end dates, which can be narrowed by a store and region id. The response echoes the range and
 * returns a list of per-store rows.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.RealtimeApi
{
    public class StoreRealtimeStats
    {
        public int StoreId { get; set; }
        public string StoreName { get; set; }
        public string StoreCode { get; set; }
        /// <summary>
        /// Apart from StoreId, TotalRawSales is the only figure here typed as a number, while the
        /// other totals and ratios are strings.
        /// </summary>
        public string TotalSales { get; set; }
        public decimal TotalRawSales { get; set; }
        public string TotalUnits { get; set; }
        public string TotalTransactions { get; set; }
        public string TotalTraffic { get; set; }
        public string CurrencyCode { get; set; }
        public string ADS { get; set; }
        public string UPT { get; set; }
        public string AUR { get; set; }
        public string Conversion { get; set; }
    }

    public class StoreSalesStats
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public IEnumerable<StoreRealtimeStats> Stats { get; set; }
    }

    public class StoreSalesStatsRequest
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class StoreSalesStatsFilterRequest
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Both ids are plain ints, so a filter that is never set arrives as 0.
        /// </summary>
        public int SelectedStoreId { get; set; }
        public int SelectedRegionId { get; set; }
    }
}
