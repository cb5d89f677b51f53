/*
 * Maps a read model onto the database object named viewCurrentProductInventory: a product and
 * location with on-hand and on-order quantities, their reserved parts, cost, count dates and
 * copied product text. It derives from XPLiteObject, so it carries no OID or optimistic-locking
 * column of its own, and its identity comes only from the string id key. Every property except id
 * goes through SetPropertyValue. The product reference also takes part in the
 * ProductCurrentProductInventory association, while the location reference stands alone.
 */
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// XPO reads and writes this class against the object named here, not against a table named
    /// after the class.
    /// </summary>
    [Persistent("viewCurrentProductInventory")]
    public class CurrentProductInventory : XPLiteObject
    {
        public CurrentProductInventory(Session s) : base(s) { }

        private Product _product;
        private ProductLocation _productLocation;
        private int _qtyOnHand;
        private int _qtyOnHandReserved;
        private int _qtyOnOrder;
        private int _qtyOnOrderReserved;
        private DateTime _createdTime;
        private decimal _cost;
        private DateTime? _lastManualInventory;
        private bool _isAssigned;
        private int _daysSinceCount;
        private string _styleNumber;
        private string _productName;
        private DateTime? _lastTimeInventoried;
        private DateTime? _lastModifiedTime;

        /// <summary>
        /// Plain auto-property, so assigning it raises no XPO change notification. [Key] without
        /// arguments means XPO does not generate the value, so it has to come from the data source.
        /// </summary>
        [Key]
        public string id { get; set; }

        /// <summary>
        /// Stored in column productId and loaded as a Product object. The association name has to
        /// match the one declared on the other end for XPO to pair the two.
        /// </summary>
        [Persistent("productId"), Association("ProductCurrentProductInventory")]
        public Product product
        {
            get => _product;
            set => SetPropertyValue(nameof(product), ref _product, value);
        }

        /// <summary>
        /// Stored in column productLocationId. No association is declared, so this reference is
        /// loaded on its own without any matching collection.
        /// </summary>
        [Persistent("productLocationId")]
        public ProductLocation productLocation
        {
            get => _productLocation;
            set => SetPropertyValue(nameof(productLocation), ref _productLocation, value);
        }

        public int qtyOnHand
        {
            get => _qtyOnHand;
            set => SetPropertyValue(nameof(qtyOnHand), ref _qtyOnHand, value);
        }

        public int qtyOnHandReserved
        {
            get => _qtyOnHandReserved;
            set => SetPropertyValue(nameof(qtyOnHandReserved), ref _qtyOnHandReserved, value);
        }

        public int qtyOnOrder
        {
            get => _qtyOnOrder;
            set => SetPropertyValue(nameof(qtyOnOrder), ref _qtyOnOrder, value);
        }

        public int qtyOnOrderReserved
        {
            get => _qtyOnOrderReserved;
            set => SetPropertyValue(nameof(qtyOnOrderReserved), ref _qtyOnOrderReserved, value);
        }

        /// <summary>
        /// Nullable, so a row with no recorded time reads back as null rather than
        /// DateTime.MinValue. The same holds for lastModifiedTime and lastManualInventory.
        /// </summary>
        public DateTime? lastTimeInventoried
        {
            get => _lastTimeInventoried;
            set => SetPropertyValue(nameof(lastTimeInventoried), ref _lastTimeInventoried, value);
        }

        public DateTime? lastModifiedTime
        {
            get => _lastModifiedTime;
            set => SetPropertyValue(nameof(lastModifiedTime), ref _lastModifiedTime, value);
        }

        public decimal cost
        {
            get => _cost;
            set => SetPropertyValue(nameof(cost), ref _cost, value);
        }

        public DateTime? lastManualInventory
        {
            get => _lastManualInventory;
            set => SetPropertyValue(nameof(lastManualInventory), ref _lastManualInventory, value);
        }

        /// <summary>
        /// A plain stored flag taken from the row; nothing in this class computes it.
        /// </summary>
        public bool isAssigned
        {
            get => _isAssigned;
            set => SetPropertyValue(nameof(isAssigned), ref _isAssigned, value);
        }

        /// <summary>
        /// Read as stored with the row. Nothing here recomputes it from lastTimeInventoried or
        /// lastManualInventory, so it is only as current as the source data.
        /// </summary>
        public int daysSinceCount
        {
            get => _daysSinceCount;
            set => SetPropertyValue(nameof(daysSinceCount), ref _daysSinceCount, value);
        }

        public string styleNumber
        {
            get => _styleNumber;
            set => SetPropertyValue(nameof(styleNumber), ref _styleNumber, value);
        }

        public string productName
        {
            get => _productName;
            set => SetPropertyValue(nameof(productName), ref _productName, value);
        }
    }
}
