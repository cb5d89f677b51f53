/*
 * Holds one purchase order line as an XPO persistent object: ordered, received and transmitted
 * quantities, cost, vendor cost and their totals, a title and style number, and references to its
 * PurchaseOrder and Product. Every setter goes through SetPropertyValue, so the session tracks
 * each change. The line carries its own Gid and a copy of the product's Gid in ProductGid, which
 * the product setter refreshes whenever the product is edited. The totals are stored as given, and
 * nothing here computes them from quantity and cost.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// A purchase order line. It is identified across systems by Gid, which is generated at
    /// construction unless it is set or loaded.
    /// </summary>
    public class PurchaseOrderDetail : BaseDO, IIdentifiedByGid
    {
        public PurchaseOrderDetail(Session s)
            : base(s)
        {

        }

        /// <summary>
        /// A new Guid is drawn for every instance, so two new lines get different Gids unless one
        /// is assigned.
        /// </summary>
        private System.Guid _gid = System.Guid.NewGuid();
        public Guid Gid
        {
            get { return _gid; }
            set => SetPropertyValue(nameof(Gid), ref _gid, value);
        }

        decimal _cost;

        int _qtyordered;

        int _qtyreceived;

        decimal _total;

        string _title;

        string _styleNumber;

        Product _product;

        PurchaseOrder _po;

        ProductInventoryLog _log;

        int _transmittedQty = 0;

        decimal _vendorCost = 0;

        decimal _totalVendorCost = 0;

        public int transmittedQty
        {
            get { return _transmittedQty; }
            // The change-notification name passed here matches the property name.
            set { SetPropertyValue<int>("transmittedQty", ref _transmittedQty, value); }
        }

        public decimal vendorCost
        {
            get { return _vendorCost; }
            set { SetPropertyValue<decimal>("vendorCost", ref _vendorCost, value); }
        }

        public decimal cost
        {
            get { return _cost; }
            set { SetPropertyValue<decimal>("cost", ref _cost, value); }
        }

        public decimal total
        {
            get { return _total; }
            set { SetPropertyValue<decimal>("total", ref _total, value); }
        }

        /// <summary>
        /// This is stored as given, so callers have to keep it consistent with vendorCost and the
        /// quantities themselves.
        /// </summary>
        public decimal totalVendorCost
        {
            get { return _totalVendorCost; }
            set
            {
                SetPropertyValue<decimal>("totalVendorCost", ref _totalVendorCost, value);
            }
        }

        public int qtyordered
        {
            get { return _qtyordered; }
            set { SetPropertyValue<int>("qtyordered", ref _qtyordered, value); }
        }

        public int qtyreceived
        {
            get { return _qtyreceived; }
            set { SetPropertyValue<int>("qtyreceived", ref _qtyreceived, value); }
        }

        public string title
        {
            get { return _title; }
            set { SetPropertyValue<string>("title", ref _title, value); }
        }

        public string styleNumber
        {
            get { return _styleNumber; }
            set { SetPropertyValue<string>("styleNumber", ref _styleNumber, value); }
        }

        /// <summary>
        /// XPO pairs this reference with the collection end of the same association name on
        /// PurchaseOrder, so the name must match there exactly.
        /// </summary>
        [Association("PurchaseOrderDetailPurchaseOrder", typeof(PurchaseOrder))]
        public PurchaseOrder purchaseOrder
        {
            get { return _po; }
            set { SetPropertyValue<PurchaseOrder>("purchaseOrder", ref _po, value); }
        }

        public Product product
        {
            get { return _product; }
            // Keeps ProductGid in step with the product while the object is being edited. During
            // loading the stored ProductGid is left as read.
            set
            {
                SetPropertyValue<Product>("product", ref _product, value);

                // Clearing the product to null clears ProductGid as well.
                if (!IsLoading)
                {
                    // This reads product after SetPropertyValue has stored the new value, so it
                    // takes the new product's Gid. For example, assigning product P sets
                    // ProductGid to P.Gid.
                    ProductGid = value != null ? product.Gid : Guid.Empty;
                }
            }
        }

        Guid _productGid;
        /// <summary>
        /// This has its own stored value and can be set directly. It then differs from product.Gid
        /// until product is assigned again outside loading.
        /// </summary>
        public Guid ProductGid
        {
            get => _productGid;
            set => SetPropertyValue(nameof(ProductGid), ref _productGid, value);
        }
    }
}
