/*
 * Keeps a titled price level and its aggregated collection of per-product price details.
 * AddNewDetail looks the product up by id in the same session, then either creates a detail linked
 * to this level or overwrites an existing detail's prices, so through this path a product gets one
 * detail per level. GetExistingDetailForProduct reads that collection back by product id.
 */
using DevExpress.Xpo;
using System.Linq;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class PriceLevel : BaseRBO
    {
        private string _title;

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetPropertyValue(nameof(Title), ref _title, value);
            }
        }

        public PriceLevel(Session s) : base(s) { }

        /// <summary>
        /// Aggregated makes the details belong to this level, so they are deleted with it; the
        /// association name pairs with PriceLevelDetail.PriceLevel.
        /// </summary>
        [Aggregated, Association("PriceLevelDetailPriceLevel", typeof(PriceLevelDetail))]
        public XPCollection<PriceLevelDetail> priceLevelDetails
        {
            get
            {
                return GetCollection<PriceLevelDetail>(nameof(priceLevelDetails));
            }
        }

        /// <summary>
        /// Adds the product with both prices zero; an existing detail for that product is reset to
        /// zero as well.
        /// </summary>
        public bool AddNewDetail(int productId)
        {
            return AddNewDetail(productId, 0.00M, 0.00M);
        }

        /// <summary>
        /// Returns true only when a new detail was created, and false both for an update and for an
        /// unknown productId. Example: productId 7 with no detail yet creates one and returns true;
        /// a second call with 7 overwrites its prices and returns false.
        /// </summary>
        public bool AddNewDetail(int productId, decimal salesPrice, decimal suggestedRetailPrice)
        {
            bool added = false;
            Product prd = new XPQuery<Product>(Session).FirstOrDefault(p => p.id == productId);
            PriceLevelDetail det = priceLevelDetails.FirstOrDefault(d => d.Product == prd);

            if (prd != null)
            {
                if (det == null)
                {
                    det = new PriceLevelDetail(Session)
                    {
                        PriceLevel = this,
                        Product = prd,
                        SalesPrice = salesPrice,
                        SuggestedRetail = suggestedRetailPrice
                    };
                    added = true;
                }
                else
                {
                    det.PriceLevel = this;
                    det.Product = prd;
                    det.SalesPrice = salesPrice;
                    det.SuggestedRetail = suggestedRetailPrice;
                }
                priceLevelDetails.Add(det);
            }
            return added;
        }

        public PriceLevelDetail GetExistingDetailForProduct(int productId)
        {
            // Returns null when no detail matches the product id.
            return priceLevelDetails.FirstOrDefault(d => d.Product.id == productId);
        }
    }
}
