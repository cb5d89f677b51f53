/*
 * Redefines StoreProductInventoryLog_RepV3DtoView, the row shape used for product inventory log
 * entries in replication.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 9, 3, 2, 39, 0)]
    public class UpdateRepV3ProductInventoryLogView : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // Each referenced record appears twice: as its Gid under the plain name and as its
            // local id under a MasterId name. For example, a log row from invoice 12 gives invoice
            // as that invoice's Gid and invoiceMasterId as 12. All joins are left outer joins, so
            // log rows with missing references still appear, with NULLs in those columns. [User]
            // is joined twice, with aliases, for modifiedBy and createdBy. Columns from the log
            // itself, such as quantities, posted and comments, pass through unchanged.
            Database.ExecuteNonQuery(@"
ALTER VIEW StoreProductInventoryLog_RepV3DtoView
AS
SELECT pil.Gid,
       pil.id AS id,
       Product.Gid AS Product,
       Product.id AS ProductMasterId,
       ProductLocation.GID AS ProductLocation,
       ProductLocation.id AS ProductLocationmasterId,
       pil.inventoryAdjustmentType AS InventoryAdjustmentType,
       pil.qtyOnHand,
       pil.qtyOnHandReserved,
       pil.qtyOnOrder,
       pil.qtyOnOrderReserved,
       pil.createdTime,
       pil.posted,
       ProductInventoryAdjustment.Gid AS productinventoryadjustment,
       ProductInventoryAdjustment.id AS productInventoryAdjustmentMasterId,
       InventoryTaskDetail.gid AS InventoryTaskDetail,
       InventoryTaskDetail.id AS InventoryTaskDetailMasterId,
       PurchaseOrder.gid AS purchaseorder,
       PurchaseOrder.id AS purchaseOrderMasterId,
       ReceivedOrder.gid AS receivedorder,
       ReceivedOrder.id AS receivedOrderMasterId,
       Invoice.gid AS invoice,
       Invoice.id AS invoiceMasterId,
       modifiedBy.Gid AS modifiedBy,
       modifiedBy.id AS modifiedByMasterId,
       createdBy.Gid AS createdBy,
       createdBy.id AS createdByMasterId,
       pil.modifiedTime AS modifiedTime,
       pil.comments
FROM dbo.ProductInventoryLog pil
    LEFT OUTER JOIN dbo.Product
        ON Product.id = pil.productId
    LEFT OUTER JOIN dbo.ProductLocation
        ON ProductLocation.id = pil.productLocationId
    LEFT OUTER JOIN dbo.ProductInventoryAdjustment
        ON ProductInventoryAdjustment.id = pil.productInventoryAdjustmentId
    LEFT OUTER JOIN dbo.InventoryTaskDetail
        ON InventoryTaskDetail.id = pil.inventoryTaskDetailId
    LEFT OUTER JOIN dbo.PurchaseOrder
        ON PurchaseOrder.id = pil.purchaseOrderId
    LEFT OUTER JOIN dbo.ReceivedOrder
        ON ReceivedOrder.id = pil.receivedOrderId
    LEFT OUTER JOIN dbo.Invoice
        ON Invoice.id = pil.invoiceId
    LEFT OUTER JOIN dbo.[User] modifiedBy
        ON modifiedBy.id = pil.modifiedBy
    LEFT OUTER JOIN dbo.[User] createdBy
        ON createdBy.id = pil.createdBy;
");
        }
    }
}
