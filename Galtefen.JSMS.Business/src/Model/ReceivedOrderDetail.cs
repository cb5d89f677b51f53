/*
 * Persisted line of a received order that holds the product, the quantities ordered and received,
 * the unit cost and a stored received total. CalculateTotals derives the stored total from the
 * received quantity and an unpersisted ordered total from the ordered quantity, both at the same
 * cost. It has to be called again after either quantity or the cost changes, or the totals go
 * stale. Three further unpersisted fields hold adjustment data that lives only in memory.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ReceivedOrderDetail : BaseRBO
    {

        public ReceivedOrderDetail(Session s) : base(s) { }


        [NonPersistent]
        public int? QtyAdjusted { get; set; }

        [NonPersistent]
        public bool IsAdjusted { get; set; }

        [NonPersistent]
        public int? ActuallyReceived { get; set; }

        private decimal _total;

        public decimal total
        {
            get { return _total; }

            set { SetPropertyValue("total", ref _total, value); }
        }

        decimal _cost;

        public decimal cost
        {
            get { return _cost; }

            set { SetPropertyValue("cost", ref _cost, value); }
        }

        private int _qtyordered;

        public int qtyordered
        {
            get
            {
                return _qtyordered;
            }
            set
            {
                SetPropertyValue("qtyordered", ref _qtyordered, value);
            }
        }

        private int _qtyreceived;

        public int qtyreceived
        {
            get { return _qtyreceived; }

            set
            {
                SetPropertyValue("qtyreceived", ref _qtyreceived, value);
            }
        }

        ReceivedOrder _ro;
        /// <summary>
        /// Stored as receivedOrderId; this is the reference end of the association with
        /// ReceivedOrder.
        /// </summary>
        [Persistent("receivedOrderId")]
        [Association("ReceivedOrderDetailReceivedOrder", typeof(ReceivedOrder))]
        public ReceivedOrder ReceivedOrder
        {
            get
            {
                return _ro;
            }
            set
            {
                SetPropertyValue("ReceivedOrder", ref _ro, value);
            }
        }

        private Product _product;

        [Persistent("productId")]
        public Product product
        {
            get { return _product; }

            set
            {
                SetPropertyValue("product", ref _product, value);
            }
        }

        private decimal _totalOrdered;

        /// <summary>
        /// Not stored; the setter raises a change notification only when the new value differs from
        /// the current one.
        /// </summary>
        [NonPersistent]
        public decimal totalOrdered
        {
            get
            {
                return _totalOrdered;
            }

            set
            {
                if (value != _totalOrdered)
                {
                    _totalOrdered = value;
                    base.RaisePropertyChangedEvent("totalOrdered");
                }
            }
        }

        public void CalculateTotals()
        {
            // Example: 5 received at cost 2.50 gives a total of 12.50, and 8 ordered gives a
            // totalOrdered of 20.00. The int times decimal product is computed in decimal.
            total = qtyreceived * cost;
            totalOrdered = qtyordered * cost;
        }
    }
}
