/*
 * Persisted link row that ties one product to one product location and stores optional minimum and
 * maximum quantity levels for that pair. Both reference properties are single-object ends of named
 * XPO associations, so the row is reachable from either the product or the location side.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductProductLocationLevel : BaseDO
    {

        public ProductProductLocationLevel(Session sess) : base(sess)
        {
        }

        Product _product;
        /// <summary>
        /// Stored in the productId column; the association name must match the one used on the
        /// product's side for XPO to pair them.
        /// </summary>
        [Persistent("productId")]
        [Association("product_levels")]
        public Product Product
        {
            get
            {
                return _product;
            }
            set
            {
                SetPropertyValue("Product", ref _product, value);
            }
        }

        ProductLocation _productLocation;
        [Persistent("productLocationId")]
        [Association("productLocation_levels")]
        public ProductLocation ProductLocation
        {
            get
            {
                return _productLocation;
            }
            set
            {
                SetPropertyValue("ProductLocation", ref _productLocation, value);
            }
        }

        /// <summary>
        /// Null means that bound is not set; changes go through SetPropertyValue so the session
        /// tracks them for saving.
        /// </summary>
        int? _minQty;

        public int? minQty
        {
            get { return _minQty; }

            set { SetPropertyValue("minQty", ref _minQty, value); }
        }

        int? _maxQty;

        public int? maxQty
        {
            get { return _maxQty; }

            set { SetPropertyValue("maxQty", ref _maxQty, value); }
        }

    }
}
