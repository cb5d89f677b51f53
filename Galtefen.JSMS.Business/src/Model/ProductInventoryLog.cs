/*
 * Records one inventory movement for a product at a location as an XPO persistent object, linked
 * through delayed-loading associations to the invoice, purchase order, received order, e-commerce
 * order, task detail or adjustment involved. The movement is stored as four signed bucket columns:
 * on hand, on hand reserved, on order and on order reserved. The transient quantity property turns
 * one number into writes to those buckets, and reads one back, according to adjustmentType, so the
 * type has to be set before quantity. Changing the type outside loading clears the buckets and
 * writes the current quantity again under the new type, and validate requires a product and a
 * location.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.ECom;

namespace Galtefen.JSMS.Business.Model
{
    [PersistentAttribute("ProductInventoryLog")]
    public class ProductInventoryLog : BaseBOWithGid
    {
        public ProductInventoryLog(Session s)
            : base(s)
        {

        }

        /// <summary>
        /// Delayed means the product is fetched only on first access, and the prop_product constant
        /// must keep matching the property name used as the delayed-value key.
        /// </summary>
        [PersistentAttribute("productId"), Association("ProductProductInventoryLog"), Delayed]
        public Product product 
        {
            get { return GetDelayedPropertyValue<Product>(prop_product); }
            set { SetDelayedPropertyValue<Product>(prop_product, value); }
        }

        [PersistentAttribute("productLocationId"), Association("ProductLocationProductInventoryLog"), Delayed]
        public ProductLocation productLocation
        {
            get{ return GetDelayedPropertyValue<ProductLocation>(prop_productLocation); }
            set { SetDelayedPropertyValue<ProductLocation>(prop_productLocation, value); }
        }

        /// <summary>
        /// The delayed-value key here is the literal "EComOrder", the same as the property name.
        /// </summary>
        [PersistentAttribute("eComOrderId"), Association("EComOrderProductInventoryLog"), Delayed]
        public EComOrder EComOrder
        {
            get { return GetDelayedPropertyValue<EComOrder>("EComOrder"); }
            set { SetDelayedPropertyValue<EComOrder>("EComOrder", value); }
        }

        /// <summary>
        /// These numbers are stored in the inventoryAdjustmentType column and cast by number to
        /// another enum in the replicated DTO, so existing values must not change.
        /// </summary>
        public enum InventoryAdjustmentType
        {
            manualAdjustment = 1,
            
            invoiceDetailRollback = 99,
            
            invoiceShipped = 100,
            
            invoiceReservedFrom = 101,
            
            invoiceReservedTo = 102,
            
            invoiceUnReservedShipped = 103,
            
            invoiceUnReservedCancelled = 104,

            invoiceModification = 105,

            invoiceReturned = 204,

            purchaseOrderSubmitted = 300,

            purchaseOrderReceived = 301,

            inventoryRunCommit = 400,
            
            inventoryMove = 401,
        }

        ProductInventoryLog.InventoryAdjustmentType _adjustmentType;
        [PersistentAttribute("inventoryAdjustmentType")]
        public ProductInventoryLog.InventoryAdjustmentType adjustmentType
        {
            get { return _adjustmentType; }
            set
            {
                // q stays 0 while loading, and nothing below uses it in that case.
                int q = 0;

                // we must make sure that when loading that the zeroing all properties does not call validate, we also have to keep track of the quantity
                // otherwise the inventory that was stored will be ERASED, yes erased when validate is called when NOT loading.
                if (!IsLoading)
                {
                    // Read under the old type before the buckets are cleared; for example,
                    // purchaseOrderSubmitted with qtyOnOrder 5 gives q = 5, and after a switch to
                    // purchaseOrderReceived the buckets become qtyOnOrder -5 and qtyOnHand 5.
                    q = quantity;

                    qtyOnHand = 0;
                    qtyOnHandReserved = 0;
                    qtyOnOrder = 0;
                    qtyOnOrderReserved = 0;
                }

                SetPropertyValue<ProductInventoryLog.InventoryAdjustmentType>("adjustmentType", ref _adjustmentType, value);

                if (!IsLoading)
                {
                    // This writes through the new type's setter case, so setting a type that case
                    // has no branch for (such as 0) throws "typenotset" at this point.
                    quantity = q;
                }
            }
        }

        [PersistentAttribute("inventoryTaskDetailId"), Association("InventoryTaskDetailProductInventoryLog"), Delayed]
        public InventoryTaskDetail inventoryTaskDetail
        {
            get { return GetDelayedPropertyValue<InventoryTaskDetail>("inventoryTaskDetail"); }
            set { SetDelayedPropertyValue<InventoryTaskDetail>("inventoryTaskDetail", value); }
        }

        [PersistentAttribute("invoiceId"), Association("InvoiceProductInventoryLog"), Delayed]
        public Invoice invoice
        {
            get { return GetDelayedPropertyValue<Invoice>("invoice"); }
            set { SetDelayedPropertyValue<Invoice>("invoice", value); }
        }

        [PersistentAttribute("productInventoryAdjustmentId"), Association("ProductInventoryAdjustmentPIL"), Delayed]
        public ProductInventoryAdjustment productInventoryAdjustment
        {
            get { return GetDelayedPropertyValue<ProductInventoryAdjustment>("productInventoryAdjustment"); }
            set { SetDelayedPropertyValue<ProductInventoryAdjustment>("productInventoryAdjustment", value); }
        }
        
        [PersistentAttribute("purchaseOrderId"), Association("ProductInventoryLogPurchaseOrder", typeof(ProductInventoryLog)), Delayed]
        public PurchaseOrder purchaseOrder
        {
            get { return GetDelayedPropertyValue<PurchaseOrder>("purchaseOrder"); }
            set { SetDelayedPropertyValue<PurchaseOrder>("purchaseOrder", value); }
        }

        [PersistentAttribute("receivedOrderId"), Association("ProductInventoryLogReceivedOrder", typeof(ProductInventoryLog)), Delayed]
        public ReceivedOrder ReceivedOrder
        {
            get { return GetDelayedPropertyValue<ReceivedOrder>("ReceivedOrder"); }
            set { SetDelayedPropertyValue<ReceivedOrder>("ReceivedOrder", value); }
        }

        /// <summary>
        /// Each bucket is a signed change to that figure; no range or sign check is applied here.
        /// </summary>
        int _qtyOnHand;
        [PersistentAttribute("qtyOnHand")]
        public int qtyOnHand
        {
            get { return _qtyOnHand; }
            set { SetPropertyValue<int>("qtyOnHand", ref _qtyOnHand, value); }
        }

        int _qtyOnHandReserved;
        [PersistentAttribute("qtyOnHandReserved")]
        public int qtyOnHandReserved
        {
            get { return _qtyOnHandReserved; }
            set { SetPropertyValue<int>("qtyOnHandReserved", ref _qtyOnHandReserved, value); }
        }

        int _qtyOnOrder;
        [PersistentAttribute("qtyOnOrder")]
        public int qtyOnOrder
        {
            get { return _qtyOnOrder; }
            set { SetPropertyValue<int>("qtyOnOrder", ref _qtyOnOrder, value); }
        }

        int _qtyOnOrderReserved;
        [PersistentAttribute("qtyOnOrderReserved")]
        public int qtyOnOrderReserved
        {
            get { return _qtyOnOrderReserved; }
            set { SetPropertyValue<int>("qtyOnOrderReserved", ref _qtyOnOrderReserved, value); }
        }


        bool _posted;
        [PersistentAttribute("posted")]
        public bool posted
        {
            get { return _posted; }
            set { SetPropertyValue<bool>("posted", ref _posted, value); }
        }

        #region Calculated_Transient_Columns
        [NonPersistent]
        public int quantity
        {
            get
            {
                // The backing field is read directly, so the result always follows the current
                // type.
                switch (_adjustmentType)
                {
                    case InventoryAdjustmentType.invoiceShipped:
                        return qtyOnHand * -1;
                    case InventoryAdjustmentType.invoiceReservedFrom:
                        return qtyOnHand * -1;
                    case InventoryAdjustmentType.invoiceReservedTo:
                        // Reserved-to is the only invoice case that reads the reserved bucket
                        // unchanged and without negation.
                        return qtyOnHandReserved;
                    // The setter stores value * -1, so the getter negates qtyOnHand back.
                    // Setting 5 and then reading gives 5.
                    case InventoryAdjustmentType.invoiceReturned:
                        return qtyOnHand * -1;
                    case InventoryAdjustmentType.invoiceUnReservedShipped:
                        // Setting 3 stores qtyOnHandReserved -3, and this branch negates it back
                        // to 3.
                        return qtyOnHandReserved * -1;
                    // No bucket is read for manual adjustments or moves, and the setter ignores
                    // the value for them, so their buckets change only through the bucket
                    // properties themselves.
                    case InventoryAdjustmentType.manualAdjustment:
                        return 0;
                    case InventoryAdjustmentType.purchaseOrderSubmitted:
                        return qtyOnOrder;
                    case InventoryAdjustmentType.purchaseOrderReceived:
                        // Setting 7 stores qtyOnOrder -7 and qtyOnHand 7; only qtyOnHand is read
                        // back, so the result is 7.
                        return qtyOnHand;
                    case InventoryAdjustmentType.inventoryRunCommit:
                        return qtyOnHand;
                    case InventoryAdjustmentType.inventoryMove:
                        return 0;
                    case InventoryAdjustmentType.invoiceUnReservedCancelled:
                        // The setter also writes qtyOnHand = value for this type, but only the
                        // reserved bucket is read: setting 3 gives reserved -3 and on hand 3, and
                        // the getter returns 3.
                        return qtyOnHandReserved * -1;
                    default:
                        // invoiceDetailRollback, invoiceModification and any undefined type read
                        // as 0.
                        return 0;
                }


            }
            set
            {
                switch (_adjustmentType)
                {
                    // A shipment takes stock away: setting 4 stores qtyOnHand -4.
                    case InventoryAdjustmentType.invoiceShipped:
                        qtyOnHand = value * -1;
                        break;
                    case InventoryAdjustmentType.invoiceReservedFrom:
                        qtyOnHand = value * -1;
                        break;
                    // The value is stored positive in the reserved bucket, while the reservedFrom
                    // case takes the same amount away from qtyOnHand.
                    case InventoryAdjustmentType.invoiceReservedTo:
                        qtyOnHandReserved = value;
                        break;
                    case InventoryAdjustmentType.invoiceReturned:
                        qtyOnHand = value * -1; //because pil is set * - 1 in invoicedetail
                        break;
                    case InventoryAdjustmentType.invoiceUnReservedShipped:
                        qtyOnHandReserved = value * -1;
                        break;
                    case InventoryAdjustmentType.invoiceUnReservedCancelled:
                        qtyOnHandReserved = value * -1;
                        qtyOnHand = value;
                        break;
                    case InventoryAdjustmentType.purchaseOrderSubmitted:
                        qtyOnOrder = value;
                        break;
                    case InventoryAdjustmentType.purchaseOrderReceived:
                        // On receipt the amount moves from on order to on hand within a single
                        // row.
                        qtyOnOrder = (value * -1);
                        qtyOnHand =  value;
                        break;
                    case InventoryAdjustmentType.inventoryRunCommit:
                        qtyOnHand = value;
                        break;
                    case InventoryAdjustmentType.inventoryMove:
                        break;
                    case InventoryAdjustmentType.manualAdjustment:
                        break;
                    // These types accept any value and leave every bucket unchanged.
                    case InventoryAdjustmentType.invoiceDetailRollback:
                    case InventoryAdjustmentType.invoiceModification:
                        break;
                    default:
                        // The default enum value 0 of a new object also lands here, so quantity
                        // cannot be set before adjustmentType.
                        throw new Exception("typenotset");
                }
            }
        }

        /// <summary>
        /// This is held only in memory; this class neither persists nor computes it.
        /// </summary>
        [NonPersistent]
        public int quantityAvailable { get; set; }

        #endregion

        /// <summary>
        /// Base errors come first, and the result is false if any check, including a base one,
        /// added an error.
        /// </summary>
        public override bool validate()
        {
            base.validate();

            // Reading product here can trigger the delayed load.
            if (product == null)
            {
                errors.Add(val_productreq, "Product is required", prop_product);
            }
            
            if (productLocation == null)
            {
                // Unlike the product error, this entry names no property and uses the code "LOC".
                errors.Add("LOC", "Location is required");
            }

            return !hasErrors;
        }

        public const string prop_product = "product";
        public const string prop_productLocation = "productLocation";
        public const string val_productreq = "PRODUCTREQ";
        public const string val_allzero = "ALLZERO";
        public const string val_matchlocation = "LOCATIONMATCH";
    }
}
