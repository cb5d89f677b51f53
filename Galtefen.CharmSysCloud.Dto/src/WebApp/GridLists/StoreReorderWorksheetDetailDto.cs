/*
 * One product line on a reorder worksheet, tied to its worksheet by the nullable
 * ReorderWorksheetId.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreReorderWorksheetDetailDto
    {
        public int? Id { get; set; }

        public Guid ProductGid { get; set; }

        public string StyleNumber { get; set; }

        public string Title { get; set; }

        public decimal Cost { get; set; }

        public int QtyAvailable { get; set; }

        public int QtyOnOrder { get; set; }

        public int QtySold { get; set; }

        /// <summary>
        /// Unlike ReorderInventoryDTO, the trend and rates here are nullable decimals rather than
        /// ints, and quantity on order is also carried.
        /// </summary>
        public decimal? Trend { get; set; }

        public decimal? RateOfSale { get; set; }

        public decimal? OptimizedRateOfSale { get; set; }

        public int? SuggestedOrder { get; set; }

        public int? ActualOrder { get; set; }

        public decimal? Total { get; set; }

        public int? ReorderWorksheetId { get; set; }
    }
}
