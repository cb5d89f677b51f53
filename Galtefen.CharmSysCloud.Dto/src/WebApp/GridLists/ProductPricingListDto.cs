/*
 * Grid row showing a product's cost and price at one price level and currency.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class ProductPricingListDto
    {
        public string LvlCur { get; set; }

        /// <summary>
        /// Id is a string here, while ProductId, PriceLevelId and CurrencyId are ints.
        /// </summary>
        public string Id { get; set; }

        public int ProductId { get; set; }

        public int PriceLevelId { get; set; }

        public int CurrencyId { get; set; }

        public decimal? Cost { get; set; }

        public decimal? Price { get; set; }

        public string StyleNumber { get; set; }

        public string Title { get; set; }

        public string Release { get; set; }


    }
}
