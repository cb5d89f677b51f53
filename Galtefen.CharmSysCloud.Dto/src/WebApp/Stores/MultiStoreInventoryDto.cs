/*
 * Inventory for one product in one store, with the store's name, code and ownership group. It also
 * holds cost, stock and on-order quantities with their totals, the rate of sale and trend figures.
 */
using System.ComponentModel.DataAnnotations;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class MultiStoreInventoryDto
    {
        /// <summary>
        /// The string PkId marked [Key] is the key. The numeric StoreId and ProductId are not.
        /// </summary>
        [Key]
        public string PkId { get; set; }

        public int StoreId { get; set; }

        public string StoreName { get; set; }

        public string StoreCode { get; set; }

        public string OwnershipGroup { get; set; }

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
