/*
 * Defines one persisted line of an inventory adjustment: the product, an optional location, the
 * owning adjustment header, and four signed quantity deltas. Each setter goes through XPO's
 * SetPropertyValue, so the session records the change for saving. EffectiveProductLocation
 * resolves which location the line applies to, using the header's type and location.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.Inventory;

namespace Galtefen.JSMS.Business.Model {
    /// <summary>
    /// One adjustment line. It reads its header through the ProductInventoryAdjustment reference,
    /// so that reference must be set before EffectiveProductLocation is called.
    /// </summary>
    public class ProductInventoryAdjustmentDetail : BaseDO {
        private Product _product;
        /// <summary>
        /// Stored in the productId column. SetPropertyValue compares the old and new value and
        /// raises a change notification only when they differ.
        /// </summary>
        [Persistent("productId")]
        public Product Product {
            get { return _product; }
            set {
                SetPropertyValue(nameof(Product), ref _product, value);
            }
        }

        /// <summary>
        /// Can be null. EffectiveProductLocation then falls back to the header's location for the
        /// types it checks.
        /// </summary>
        private ProductLocation _productLocation;
        [Persistent("productLocationId")]
        public ProductLocation ProductLocation {
            get {
                return _productLocation;
            }
            set {
                SetPropertyValue(nameof(ProductLocation), ref _productLocation, value);
            }
        }

        private ProductInventoryAdjustment _productInventoryAdjustment;
        /// <summary>
        /// XPO pairs this reference with the header's collection that carries the same association
        /// name, so setting it also places the line in that collection.
        /// </summary>
        [Association("ProductInventoryAdjustmentDetails")]
        [Persistent("productInventoryAdjustmentId")]
        public ProductInventoryAdjustment ProductInventoryAdjustment {
            get { return _productInventoryAdjustment; }
            set { SetPropertyValue(nameof(ProductInventoryAdjustment), ref _productInventoryAdjustment, value); }
        }

        /// <summary>
        /// The four adjustment fields are signed deltas, not absolute quantities.
        /// </summary>
        private int _qtyOnHandAdjustment;
        public int QtyOnHandAdjustment {
            get {
                return _qtyOnHandAdjustment;
            }
            set {
                SetPropertyValue(nameof(QtyOnHandAdjustment), ref _qtyOnHandAdjustment, value);
            }
        }

        private int _qtyOnHandReservedAdjustment;
        public int QtyOnHandReservedAdjustment {
            get {
                return _qtyOnHandReservedAdjustment;
            }
            set {
                SetPropertyValue(nameof(QtyOnHandReservedAdjustment), ref _qtyOnHandReservedAdjustment, value);
            }
        }

        private int _qtyOnOrderAdjustment;
        public int QtyOnOrderAdjustment {
            get {
                return _qtyOnOrderAdjustment;
            }
            set {
                SetPropertyValue(nameof(QtyOnOrderAdjustment), ref _qtyOnOrderAdjustment, value);
            }
        }

        private int _qtyOnOrderReservedAdjustment;
        public int QtyOnOrderReservedAdjustment {
            get {
                return _qtyOnOrderReservedAdjustment;
            }
            set {
                SetPropertyValue(nameof(QtyOnOrderReservedAdjustment), ref _qtyOnOrderReservedAdjustment, value);
            }
        }

        /// <summary>
        /// Si anteriormente not hay una location establecida este detalle debe utilizar la location del header
        /// </summary>
        /// <returns></returns>
        public ProductLocation EffectiveProductLocation() {
            // Only these two header types let a line carry its own location.
            if (ProductInventoryAdjustment.Type == ProductInventoryAdjustmentType.thirteenth ||
                ProductInventoryAdjustment.Type == ProductInventoryAdjustmentType.first) {
                // Falls back to the header location when the line was saved with no location.
                return ProductLocation ?? ProductInventoryAdjustment.ProductLocation;
            }

            // For every other header type, the line's own location is ignored, even when it is
            // set.
            return ProductInventoryAdjustment.ProductLocation;

        }



        /// <summary>
        /// XPO needs this session constructor to load and create instances.
        /// </summary>
        public ProductInventoryAdjustmentDetail(Session session) : base(session) { }
    }
}
