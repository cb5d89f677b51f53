/*
 * Redefines viewProductInventoryHistory as a union of posted productInventoryLog rows, each
 * labelled with a numeric change type and a readable description according to what the row links
 * to. Inventory task details give 101, invoices 200, purchase orders 301, received orders 302,
 * adjustments 401 or 410 by adjustment type, and rows linked to none of these 500. Creator and
 * comments come from the linked record where it has them.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects;


namespace Galtefen.JSMS.Business.Database.Changes._2014_04
{
    [Migration(2014, 4, 1, 14, 40, 0)]
    public class FixHistoryView : Migration
    {
        /// <summary>
        /// The whole view body is sent as one statement; ALTER VIEW requires the view to exist, and
        /// all seven union branches must match in column count and compatible types.
        /// </summary>
        public override void Up()
        {
            // UNION drops identical rows, but a log row linked to two sources, such as an invoice
            // and a purchase order, still appears once per matching branch because changeTypeId
            // differs. Adjustment branches take time, creator and comments from the adjustment;
            // purchase and received orders take the order's creator; inventory runs use the task's
            // modifiedBy. Only the invoice branch keeps the log's own creator and comments.
            // Unknown rows report NULL creator and comments.
            this.Database.ExecuteNonQuery(@"
 alter view viewProductInventoryHistory
 AS

    --INVENTORY RUN COMMIT
    SELECT pil.id,
           pil.productId,
           pil.createdTime,
           101 AS [changeTypeId],
           'Inventory Run: ' + CAST (it.title AS NVARCHAR (200)) AS [changeType],
           it.modifiedBy AS createdBy,
           productLocationId,
           qtyOnHand,
           qtyOnHandReserved,
           qtyOnOrder,
           qtyOnORderReserved,
           '' AS comments
    FROM   DBO.productInventoryLog AS pil
           INNER JOIN
           DBO.InventoryTaskDetail AS itd
           ON pil.inventoryTaskDetailId = itd.Id
           INNER JOIN
           DBO.InventoryTask AS it
           ON itd.inventoryTask = it.Id
           
    WHERE  pil.posted = 1
    UNION
    -- INVOICE
    SELECT pil.id,
           pil.productId,
           pil.createdTime,
           200 AS [changeTypeId],
           'Invoice #' + CAST (i.invoiceNumber AS NVARCHAR (200)) AS [changeType],
           pil.createdBy,
           productLocationId,
           qtyOnHand,
           qtyOnHandReserved,
           qtyOnOrder,
           qtyOnORderReserved,
           pil.comments
    FROM   DBO.productInventoryLog AS pil
           INNER JOIN
           DBO.invoice AS i on pil.invoiceId = i.id
           
    WHERE  pil.posted = 1
    UNION
    -- PURCHASE ORDER
    SELECT pil.id,
           pil.productId,
           pil.createdTime,
           301 AS [changeTypeId],
           'Purchase Order #' + CAST (p.poNumber AS NVARCHAR (200)) + ' Submitted to Vendor' AS [changeType],
           p.createdBy,
           productLocationId,
           qtyOnHand,
           qtyOnHandReserved,
           qtyOnOrder,
           qtyOnORderReserved,
           '' AS comments
    FROM   DBO.productInventoryLog AS pil
           JOIN
           DBO.PurchaseOrder AS p
           ON pil.purchaseOrderId = p.id
    WHERE  pil.posted = 1
    UNION
      -- Received ORDER
    SELECT pil.id,
           pil.productId,
           pil.createdTime,
           302 AS [changeTypeId],
           'Received Order #' + CAST (p.roNumber AS NVARCHAR (200)) + ' Items Received' AS [changeType],
           p.createdBy,
           pil.productLocationId,
           qtyOnHand,
           qtyOnHandReserved,
           qtyOnOrder,
           qtyOnORderReserved,
           '' AS comments
    FROM   DBO.productInventoryLog AS pil
           JOIN
           DBO.ReceivedOrder AS p
           ON pil.ReceivedOrderId = p.id
    WHERE  pil.posted = 1
    UNION
    --ADJUSTMENTS
    SELECT pil.id,
           pil.productId,
           pila.createdTime,
           401 AS [changeTypeId],
           'Adjustment Move' AS [changeType],
           pila.createdBy,
           productLocationId,
           qtyOnHand,
           qtyOnHandReserved,
           qtyOnOrder,
           qtyOnORderReserved,
           pila.comments
    FROM   DBO.productInventoryLog AS pil
           INNER JOIN
           DBO.productInventoryAdjustment AS pila
           ON pil.productInventoryAdjustmentId = pila.Id
    WHERE  pil.posted = 1
           AND pil.inventoryAdjustmentType = 401
    UNION
    SELECT pil.id,
           pil.productId,
           pila.createdTime,
           410 AS [changeTypeId],
           'Adjustment Other' AS [changeType],
           pila.createdBy,
           productLocationId,
      qtyOnHand,
           qtyOnHandReserved,
           qtyOnOrder,
           qtyOnORderReserved,
           pila.comments
    FROM   DBO.productInventoryLog AS pil
           INNER JOIN
           DBO.productInventoryAdjustment AS pila
           ON pil.productInventoryAdjustmentId = pila.Id
    WHERE  pil.posted = 1
           AND pil.inventoryAdjustmentType <> 401
    UNION
    -- UNKNOWN
    SELECT pil.id,
           pil.productId,
           pil.createdTime,
           500 AS [changeTypeId],
           'Unknown' AS [changeType],
           NULL AS createdBy,
           productLocationId,
           qtyOnHand,
           qtyOnHandReserved,
           qtyOnOrder,
           qtyOnORderReserved,
           NULL AS comments
    FROM   DBO.productInventoryLog AS pil
    WHERE  pil.posted = 1
           AND productInventoryAdjustmentId IS NULL
           AND invoiceId IS NULL
           AND PurchaseOrderId IS NULL
           AND inventoryTaskDetailId IS NULL
           AND receivedOrderId IS NULL;



		    

		 
");



        }

        public override void Down()
        {

        }

    }


}
