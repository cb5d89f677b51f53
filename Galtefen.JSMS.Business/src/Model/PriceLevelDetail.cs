/*
 * One price row tying a product to a price level, with nullable sales and suggested-retail prices.
 * PriceLevel is the single end of the level's aggregated detail collection and Product the single
 * end of the product association, each stored in its named id column.
 */
using DevExpress.Xpo;

using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class PriceLevelDetail : BaseRBO
    {
        private PriceLevel _priceLevel;
        private Product _product;
        private decimal? _salesPrice;
        private decimal? _suggestedRetail;

        public PriceLevelDetail(Session s) : base(s) { }

        /// <summary>
        /// The association name must match PriceLevel.priceLevelDetails for XPO to link both ends;
        /// the value is stored in column PriceLevelId.
        /// </summary>
        [Persistent("PriceLevelId"), Association("PriceLevelDetailPriceLevel", typeof(PriceLevelDetail))]
        public PriceLevel PriceLevel
        {
            get
            {
                return _priceLevel;
            }
            set
            {
                SetPropertyValue(nameof(PriceLevel), ref _priceLevel, value);
            }
        }

        [Persistent("ProductId"), Association("ProductPriceLevelDetails")]
        public Product Product
        {
            get
            {
                return _product;
            }
            set
            {
                SetPropertyValue(nameof(Product), ref _product, value);
            }
        }

        /// <summary>
        /// Nullable, so a row may carry no price; PriceLevel.AddNewDetail always sets one, zero by
        /// default.
        /// </summary>
        public decimal? SalesPrice
        {
            get
            {
                return _salesPrice;
            }
            set
            {
                SetPropertyValue(nameof(SalesPrice), ref _salesPrice, value);
            }
        }

        public decimal? SuggestedRetail
        {
            get
            {
                return _suggestedRetail;
            }
            set
            {
                SetPropertyValue(nameof(SuggestedRetail), ref _suggestedRetail, value);
            }
        }
    }
}
