/*
 * Records one product's quantity on hand and USD retail price at an external location, with a
 * timestamp. The two associations tie each row to a Product and to the owning
 * ProductExternalLocation, in columns productId and productExternalLocationId.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductExternalLocationInventory : BaseDO
    {
        Product _product;
        /// <summary>
        /// The association name must match the one on Product for XPO to pair both ends of the
        /// link.
        /// </summary>
        [Association("ProductExternalInventory"), Persistent("productId")]
        public Product product
        {
            get { return _product; }
            set { SetPropertyValue<Product>(nameof(product), ref _product, value); }
        }

        ProductExternalLocation _externalLocation;
        /// <summary>
        /// Pairs with ProductExternalLocation.inventory, which aggregates these rows.
        /// </summary>
        [Association("ExternalLocationInventory"), Persistent("productExternalLocationId")]
        public ProductExternalLocation externalLocation
        {
            get { return _externalLocation; }
            set { SetPropertyValue<ProductExternalLocation>(nameof(externalLocation), ref _externalLocation, value); }
        }

        int _qtyOnHand;
        public int qtyOnHand
        {
            get => _qtyOnHand;
            set => SetPropertyValue(nameof(qtyOnHand), ref _qtyOnHand, value);
        }

        /// <summary>
        /// This is a non-nullable DateTime, so a row saved without a time holds DateTime.MinValue.
        /// </summary>
        DateTime _timeStamp;
        public DateTime timeStamp
        {
            get => _timeStamp;
            set => SetPropertyValue(nameof(timeStamp), ref _timeStamp, value);
        }

        decimal _retailUSD;
        public decimal retailUSD
        {
            get => _retailUSD;
            set => SetPropertyValue(nameof(retailUSD), ref _retailUSD, value);
        }

        public ProductExternalLocationInventory(Session s) : base(s) { }
    }
}
