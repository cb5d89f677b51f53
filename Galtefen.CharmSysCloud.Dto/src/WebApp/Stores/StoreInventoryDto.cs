/*
 * Inventory for one product in one store, with the same product, cost, quantity, on-order and
 * trend fields as MultiStoreInventoryDto but without the store name, code or ownership group. The
 * string PkId marked [Key] is its key.
 */
using System.ComponentModel.DataAnnotations;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class StoreInventoryDto
    {
        [Key]
        public string PkId { get; set; }

        public int StoreId { get; set; }

        public int ProductId { get; set; }

        public string StyleNumber { get; set; }

        public string ProductTitle { get; set; }

        public string Release { get; set; }

        public string Status { get; set; }

        public decimal Cost { get; set; }

        public int Qty { get; set; }
        public decimal TotalCost { get; set; }

        public int QtyOnOrder { get; set; }
        public decimal TotalOnOrder { get; set; }

        public decimal HistoricalRateOfSale { get; set; }

        public decimal Trend { get; set; }
        public decimal TrendVsHistorical { get; set; }
    }

}
