/*
 * Reorder grid row for one product in one store: cost, quantities available and sold, and nullable
 * trend, rates, order amounts and total.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class ReorderInventoryDTO
    {
        public int StoreId { get; set; }

        /// <summary>
        /// Id and StoreId are non-nullable ints, unlike most grid rows in this folder.
        /// </summary>
        public int Id { get; set; }

        public string StyleNumber { get; set; }

        public string Title { get; set; }

        public decimal Cost { get; set; }

        public int QtyAvailable { get; set; }

        public int QtySold { get; set; }

        public int? Trend { get; set; }

        public int? WeeklyRate { get; set; }

        public int? ActualOrder { get; set; }

        public int? OptimizedRate { get; set; }

        public int? SuggestedOrder { get; set; }

        public decimal? Total { get; set; }
    }   
}
