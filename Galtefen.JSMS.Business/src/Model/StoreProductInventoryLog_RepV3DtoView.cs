/*
 * Flat XPO lite object that holds one inventory log row, with each related record kept as a Guid
 * plus an integer master id instead of an object reference. AsCharmObject copies these columns
 * into a StoreProductInventoryLogDtoRepV3 for replication. It converts both timestamps with
 * AsRepV3DateTime, casts the adjustment type by its numeric value and sends the key id as
 * MasterId. The non-generic interface method returns the same typed result.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Dto;

namespace Galtefen.JSMS.Business.Model
{
    public class StoreProductInventoryLog_RepV3DtoView : XPLiteObject, IRepV3RootEntityReplicatedToSlave<StoreProductInventoryLogDtoRepV3>, IRepV3EntityReplicatedToSlave
    {
        public StoreProductInventoryLog_RepV3DtoView(Session sess) : base(sess)
        {
        }

        #region Properties

        /// <summary>
        /// This key reaches the DTO as MasterId, not as id.
        /// </summary>
        [Key]
        public int id {
            get;
            set;
        }

        public System.Guid Product {
            get;
            set;
        }

        public int? ProductMasterId {
            get;
            set;
        }

        public System.Guid ProductLocation {
            get;
            set;
        }

        public int? ProductLocationMasterId {
            get;
            set;
        }

        /// <summary>
        /// This is the business enum; AsCharmObject casts it by number to the other specification
        /// enum.
        /// </summary>
        public ProductInventoryLog.InventoryAdjustmentType InventoryAdjustmentType {
            get;
            set;
        }

        public int QtyOnHand {
            get;
            set;
        }

        public int QtyOnHandReserved {
            get;
            set;
        }

        public int QtyOnOrder {
            get;
            set;
        }

        public int QtyOnOrderReserved {
            get;
            set;
        }

        public System.DateTime? CreatedTime {
            get;
            set;
        }

        public bool Posted {
            get;
            set;
        }

        public System.Guid? ProductInventoryAdjustment {
            get;
            set;
        }

        public int? ProductInventoryAdjustmentMasterId {
            get;
            set;
        }

        /// <summary>
        /// Only a master id is kept for the e-commerce order, with no Guid beside it.
        /// </summary>
        public int? EComOrderMasterId {
            get;
            set;
        }

        public System.Guid? InventoryTaskDetail {
            get;
            set;
        }

        public int? InventoryTaskDetailMasterId {
            get;
            set;
        }

        public System.Guid? PurchaseOrder {
            get;
            set;
        }

        public int? PurchaseOrderMasterId {
            get;
            set;
        }

        public System.Guid? ReceivedOrder {
            get;
            set;
        }

        public int? ReceivedOrderMasterId {
            get;
            set;
        }

        public System.Guid? Invoice {
            get;
            set;
        }

        public int? InvoiceMasterId {
            get;
            set;
        }

        public System.Guid? ModifiedBy {
            get;
            set;
        }

        public int? ModifiedByMasterId {
            get;
            set;
        }

        public System.Guid? CreatedBy {
            get;
            set;
        }

        public int? CreatedByMasterId {
            get;
            set;
        }

        public System.DateTime? ModifiedTime {
            get;
            set;
        }

        public string Comments {
            get;
            set;
        }

        /// <summary>
        /// This is copied to the DTO together with the key id.
        /// </summary>
        public System.Guid Gid { get; set; }

        #endregion

    
        public StoreProductInventoryLogDtoRepV3 AsCharmObject()
        {
            // Nullable timestamps pass through AsRepV3DateTime, and every other column is assigned
            // as it is.
            return new StoreProductInventoryLogDtoRepV3
            {
                Comments = Comments,
                CreatedBy = CreatedBy,
                CreatedByMasterId = CreatedByMasterId,
                CreatedTime = CreatedTime.AsRepV3DateTime(),
                InventoryAdjustmentType = (Galtefen.Charm.Objects.Specs.Store.Inventory.InventoryAdjustmentType)InventoryAdjustmentType,
                InventoryTaskDetail = InventoryTaskDetail,
                InventoryTaskDetailMasterId = InventoryTaskDetailMasterId,
                Invoice = Invoice,
                InvoiceMasterId = InvoiceMasterId,
                ModifiedBy = ModifiedBy,
                ModifiedByMasterId = ModifiedByMasterId,
                ModifiedTime = ModifiedTime.AsRepV3DateTime(),
                Posted = Posted,
                Product = Product,
                ProductMasterId = ProductMasterId,
                ProductInventoryAdjustment = ProductInventoryAdjustment,
                ProductInventoryAdjustmentMasterId = ProductInventoryAdjustmentMasterId,
                EComOrderMasterId = EComOrderMasterId,
                ProductLocation = ProductLocation,
                ProductLocationMasterId = ProductLocationMasterId,
                PurchaseOrder = PurchaseOrder,
                PurchaseOrderMasterId = PurchaseOrderMasterId,
                QtyOnHand = QtyOnHand,
                QtyOnHandReserved = QtyOnHandReserved,
                QtyOnOrder = QtyOnOrder,
                QtyOnOrderReserved = QtyOnOrderReserved,
                ReceivedOrder = ReceivedOrder,
                ReceivedOrderMasterId = ReceivedOrderMasterId,
                MasterId = this.id,
                Gid = this.Gid
            };
        }

        /// <summary>
        /// Explicit implementation, so callers holding the non-generic interface get the same DTO
        /// as an object.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject() => AsCharmObject();
    }
}
