using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Store
{
    /// <summary>
    /// A customer's wholesale order (table Order): what was ordered, line by line, and the
    /// invoices that ship it. Quantities not yet shipped are the back order of the invoices made
    /// from it.
    /// </summary>
    [Persistent("Order")]
    public class Order : BaseBO
    {
        /// <summary>Stored in the type column; orders made before it existed were set to 10.</summary>
        public enum OrderType
        {
            Order = 10,
            Return = 20
        }

        public Order(Session session) : base(session) { }

        private Guid _gid = Guid.NewGuid();
        private Customer _customer;
        private string _orderNumber;
        private string _customerOrderNumber;
        private DateTime _orderDate = DateTime.Now;
        private int _status;
        private decimal _total;
        private int _totalItems;
        private OrderType _type = OrderType.Order;
        private PriceLevel _priceLevel;
        private CustomerAddress _customerAddress;
        private CustomerStore _customerStore;

        [Persistent("gid")]
        public Guid Gid
        {
            get { return _gid; }
            set { SetPropertyValue("Gid", ref _gid, value); }
        }

        [Persistent("customerId"), Association("CustomerOrders")]
        public Customer Customer
        {
            get { return _customer; }
            set { SetPropertyValue("Customer", ref _customer, value); }
        }

        [Persistent("orderNumber"), Size(600)]
        public string OrderNumber
        {
            get { return _orderNumber; }
            set { SetPropertyValue("OrderNumber", ref _orderNumber, value); }
        }

        [Persistent("customerOrderNumber"), Size(600)]
        public string CustomerOrderNumber
        {
            get { return _customerOrderNumber; }
            set { SetPropertyValue("CustomerOrderNumber", ref _customerOrderNumber, value); }
        }

        [Persistent("orderDate")]
        public DateTime OrderDate
        {
            get { return _orderDate; }
            set { SetPropertyValue("OrderDate", ref _orderDate, value); }
        }

        [Persistent("status")]
        public int Status
        {
            get { return _status; }
            set { SetPropertyValue("Status", ref _status, value); }
        }

        [Persistent("total")]
        public decimal Total
        {
            get { return _total; }
            set { SetPropertyValue("Total", ref _total, value); }
        }

        [Persistent("totalItems")]
        public int TotalItems
        {
            get { return _totalItems; }
            set { SetPropertyValue("TotalItems", ref _totalItems, value); }
        }

        [Persistent("type")]
        public OrderType Type
        {
            get { return _type; }
            set { SetPropertyValue("Type", ref _type, value); }
        }

        [Persistent("priceLevelId")]
        public PriceLevel PriceLevel
        {
            get { return _priceLevel; }
            set { SetPropertyValue("PriceLevel", ref _priceLevel, value); }
        }

        [Persistent("customerAddressId")]
        public CustomerAddress CustomerAddress
        {
            get { return _customerAddress; }
            set { SetPropertyValue("CustomerAddress", ref _customerAddress, value); }
        }

        [Persistent("customerStoreId")]
        public CustomerStore CustomerStore
        {
            get { return _customerStore; }
            set { SetPropertyValue("CustomerStore", ref _customerStore, value); }
        }

        [Association("OrderOrderDetails"), Aggregated]
        public XPCollection<OrderDetail> Details
        {
            get { return GetCollection<OrderDetail>("Details"); }
        }

        [Association("OrderInvoices")]
        public XPCollection<Invoice> Invoices
        {
            get { return GetCollection<Invoice>("Invoices"); }
        }

        /// <summary>Each line's total is its price times the quantity ordered; the order sums them.</summary>
        public void CalculateTotals()
        {
            foreach (var detail in Details)
            {
                detail.Total = detail.Price * detail.QtyOrdered;
            }
            Total = Details.Sum(d => d.Total);
            TotalItems = Details.Sum(d => d.QtyOrdered);
        }

        /// <summary>What is ordered of the product and not yet shipped (never below zero).</summary>
        public int GetQtyPendingShipmentFor(Product product)
        {
            var pending = Details.Where(d => d.Product == product).Sum(d => d.QtyOrdered - d.QtyShipped);
            return Math.Max(0, pending);
        }
    }

    /// <summary>
    /// A line of an order (table OrderDetail): the product, the quantity ordered, and how much of it
    /// has been invoiced and shipped.
    /// </summary>
    [Persistent("OrderDetail")]
    public class OrderDetail : BaseDO
    {
        public OrderDetail(Session session) : base(session) { }

        private Order _order;
        private Product _product;
        private int _qtyOrdered;
        private decimal _price;
        private decimal _total;
        private int _qtyInvoiced;
        private int _qtyShipped;

        [Persistent("orderId"), Association("OrderOrderDetails")]
        public Order Order
        {
            get { return _order; }
            set { SetPropertyValue("Order", ref _order, value); }
        }

        [Persistent("productId")]
        public Product Product
        {
            get { return _product; }
            set { SetPropertyValue("Product", ref _product, value); }
        }

        [Persistent("qtyOrdered")]
        public int QtyOrdered
        {
            get { return _qtyOrdered; }
            set { SetPropertyValue("QtyOrdered", ref _qtyOrdered, value); }
        }

        [Persistent("price")]
        public decimal Price
        {
            get { return _price; }
            set { SetPropertyValue("Price", ref _price, value); }
        }

        [Persistent("total")]
        public decimal Total
        {
            get { return _total; }
            set { SetPropertyValue("Total", ref _total, value); }
        }

        public int QtyInvoiced
        {
            get { return _qtyInvoiced; }
            set { SetPropertyValue("QtyInvoiced", ref _qtyInvoiced, value); }
        }

        public int QtyShipped
        {
            get { return _qtyShipped; }
            set { SetPropertyValue("QtyShipped", ref _qtyShipped, value); }
        }

        /// <summary>
        /// What is ordered and not yet invoiced.
        /// </summary>
        public int QtyPendingInvoice()
        {
            return QtyOrdered - QtyInvoiced;
        }
    }

    /// <summary>
    /// A product and the quantity of it to put on an invoice made from an order: positive to sell,
    /// negative to take back.
    /// </summary>
    public class OrderItemToInvoice
    {
        public Product Product { get; set; }
        public int QtyToInvoice { get; set; }
    }
}
