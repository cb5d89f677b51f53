/*
 * A plain snapshot of one ProductInventoryLog row, flattened for display: style number, location
 * description, on-hand and on-order quantities with their reserved counterparts, and the saved and
 * posted flags.
 */
using System;

namespace Galtefen.JSMS.Business.Model {
    public class InventoryLogModel {
        public bool Saved { get; set; }
        public DateTime CreatedDate { get; set; }
        public string StyleNumber { get; set; }
        public string Location { get; set; }
        public int QtyOnHand { get; set; }
        public int QtyOnHandR { get; set; }
        public int QtyOnOrder { get; set; }
        public int QtyOnOrderR { get; set; }

        public bool Posted { get; set; }

        
        /// <summary>
        /// logRecord, its product and its productLocation must all be non-null. The constructor
        /// reads them directly and would throw otherwise.
        /// </summary>
        public InventoryLogModel(ProductInventoryLog logRecord) {
            // A positive id is taken to mean the row has been stored. A new unsaved record with id
            // 0 gives Saved = false.
            Saved = logRecord.id > 0;
            Posted = logRecord.posted;
            CreatedDate = logRecord.createdTime;
            StyleNumber = logRecord.product.styleNumber;
            Location = logRecord.productLocation.description;
            QtyOnHand = logRecord.qtyOnHand;
            QtyOnHandR = logRecord.qtyOnHandReserved;
            QtyOnOrder = logRecord.qtyOnOrder;
            QtyOnOrderR = logRecord.qtyOnOrderReserved;
        }
    }
}
