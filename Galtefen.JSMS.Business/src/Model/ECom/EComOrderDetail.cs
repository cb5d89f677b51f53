/*
 * Holds the line-level data objects behind an ecommerce order: a plain tally for stock that must
 * be transferred, the persisted ordered line, and the persisted fulfillment line that records how
 * each quantity was settled. The order in EComOrder creates one fulfillment line per ordered line,
 * copying QtyOrdered and starting at NotSpecified. Its state checks then read IsResolved and
 * IsRefunded, and its inventory and transfer code groups fulfillment lines by product and
 * picked-from location. Any change to a fulfillment line touches the parent order's modifiedTime.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model.ECom
{
    /// <summary>
    /// Not persisted. The order's transfer listing builds one of these per product and picked-from
    /// location pair, matching the product by object reference. It adds each matching fulfillment
    /// line's Qty into QtyToTransferOut, so two lines of 2 and 3 from the same place give 5.
    /// </summary>
    public class ItemNeedingTransfer
    {
        public Product Product { get; set; }
        public ProductLocation ProductLocation { get; set; }
        public int QtyToTransferOut { get; set; }
    }

    /// <summary>
    /// Represents a single unique Product value (quantity together with fixed price at time of merging) combined with the ProductLocation, and aggregating Inventory Logs to provide a calculated Qty
    /// </summary>
    public class EComOrderDetail : BaseDO
    {
        private EComOrder _eComOrder;

        /// <summary>
        /// The association name must match the one on the order's Details collection so XPO links
        /// both ends.
        /// </summary>
        [Persistent("eComOrderId"), Association("EcomOrderDetails")]
        public EComOrder eComOrder
        {
            get { return _eComOrder; }
            // The change notification uses this property's name, eComOrder.
            set { SetPropertyValue(nameof(eComOrder), ref _eComOrder, value);
            }
        }

        private int _siteOrderDetailMasterId;
        public int SiteOrderDetailMasterId
        {
            get { return _siteOrderDetailMasterId; }
            set { SetPropertyValue(nameof(SiteOrderDetailMasterId), ref _siteOrderDetailMasterId, value); }
        }

        private Product _product;
        [Persistent("productId")]
        public Product Product
        {
            get { return _product; }
            set { SetPropertyValue(nameof(Product), ref _product, value); }
        }

        private int _qtyOrdered;
        public int QtyOrdered
        {
            get { return _qtyOrdered; }
            set { SetPropertyValue(nameof(QtyOrdered), ref _qtyOrdered, value); }
        }

        private decimal _unitSalePrice;
        public decimal UnitSalePrice
        {
            get { return _unitSalePrice; }
            set { SetPropertyValue(nameof(UnitSalePrice), ref _unitSalePrice, value); }
        }

        private decimal _unitTax;
        public decimal UnitTax
        {
            get { return _unitTax; }
            set { SetPropertyValue(nameof(UnitTax), ref _unitTax, value); }
        }

        private decimal _unitListPrice;
        public decimal UnitListPrice
        {
            get { return _unitListPrice; }
            set { SetPropertyValue(nameof(UnitListPrice), ref _unitListPrice, value); }
        }

        private decimal _unitSecondaryTax;
        public decimal UnitSecondaryTax
        {
            get { return _unitSecondaryTax; }
            set { SetPropertyValue(nameof(UnitSecondaryTax), ref _unitSecondaryTax, value); }
        }

        public EComOrderDetail(Session session) : base(session)
        {
        }

    }

    public class EComOrderFulfillmentDetail : BaseDO
    {
        private EComOrder _eComOrder;
        private EComOrderDetail _eComOrderDetail;
        private int _qty;
        private ProductLocation _pickedFromLocation;
        private EComOrderDetailFulfillmentType _fulfillmentType;

        public EComOrderFulfillmentDetail(Session session) : base(session)
        {
        }

        /// <summary>
        /// Pairs with the order's FulfillmentDetails collection under the same association name.
        /// </summary>
        [Persistent("eComOrderId"), Association("EcomOrderFulfillmentDetail")]
        public EComOrder EComOrder
        {
            get { return _eComOrder; }
            set { SetPropertyValue(nameof(EComOrder), ref _eComOrder, value);
            }
        }

        /// <summary>
        /// Only a persisted reference, with no association, so an ordered line has no collection of
        /// its fulfillment lines. The order's inventory code reads EComOrderDetail.Product through
        /// it without a null check.
        /// </summary>
        [Persistent("eComOrderDetailId")]
        public EComOrderDetail EComOrderDetail
        {
            get { return _eComOrderDetail; }
            set { SetPropertyValue(nameof(EComOrderDetail), ref _eComOrderDetail, value); }
        }


        public int Qty
        {
            get { return _qty; }
            set { SetPropertyValue(nameof(Qty), ref _qty, value); }
        }

        /// <summary>
        /// Stays null until a location is chosen. A PickedUpFromStore line with no location is
        /// unresolved, and cancelling the order sets it back to null.
        /// </summary>
        [Persistent("pickedFromLocationId")]
        public ProductLocation PickedFromLocation
        {
            get { return _pickedFromLocation; }
            set { SetPropertyValue(nameof(PickedFromLocation), ref _pickedFromLocation, value); }
        }

        public EComOrderDetailFulfillmentType FulfillmentType
        {
            get { return _fulfillmentType; }
            // The change notification uses the property name FulfillmentType.
            set { SetPropertyValue(nameof(FulfillmentType), ref _fulfillmentType, value); }
        }

        /// <summary>
        /// Computed, not stored: Qty counts for the two picked-up types and for DiscontinuedRefund,
        /// and every other type gives 0. For example, Qty 3 gives 3 under DiscontinuedRefund but 0
        /// under Refund.
        /// </summary>
        [NonPersistent]
        public int EComQtyPicked
        {
            get
            {
                if (FulfillmentType == EComOrderDetailFulfillmentType.PickedUpFromStore || 
                    FulfillmentType == EComOrderDetailFulfillmentType.PickedUpFromStoreDmgRefund ||
                    FulfillmentType == EComOrderDetailFulfillmentType.DiscontinuedRefund)
                {
                    return Qty;
                }
                return 0;
            }
        }

        /// <summary>
        /// A line is resolved once a type other than NotSpecified is chosen, and for
        /// PickedUpFromStore a location is also needed. PickedUpFromStoreDmgRefund passes without a
        /// location. The order checks that every line passes before it can become ready for pickup.
        /// </summary>
        public bool IsResolved()
        {
            if(FulfillmentType == EComOrderDetailFulfillmentType.PickedUpFromStore && this.PickedFromLocation == null)
            {
                return false;
            }
            return FulfillmentType != EComOrderDetailFulfillmentType.NotSpecified;
        }

        /// <summary>
        /// Only the plain Refund type counts here. Cancelling while Processing needs every line to
        /// pass, and an order whose lines all pass cannot be set ready for pickup.
        /// </summary>
        public bool IsRefunded()
        {
            return FulfillmentType == EComOrderDetailFulfillmentType.Refund;
        }


        /// <summary>
        /// Any change to a fulfillment line bumps the parent order's modifiedTime so the order
        /// replicates again. Nothing is bumped while loading or when EComOrder is not set.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            // In case only the children are changed, we need to mark our root entity as modified
            if (!IsLoading && this.EComOrder != null)
            {
                this.EComOrder.modifiedTime = DateTime.Now;
            }
            base.OnChanged(propertyName, oldValue, newValue);
        }
    }
}
