/*
 * Redefines the viewProductInventoryHistory view so each posted ProductInventoryLog row is listed
 * with a numeric change type, a readable label, who made the change and the logged quantities. The
 * work is a single ALTER VIEW sent through the migrator's ExecuteNonQuery, so the view must
 * already exist. Each UNION branch picks log rows by which link column they carry. It then joins
 * the table that supplies the label, the creator and, for some branches, the time.
 */
using Migrator.Framework;


namespace Galtefen.JSMS.Business.Database.Changes._12
{
    [Migration( 2012, 8, 6, 11, 34, 00 )]
    public class ProductInventoryHistoryViewFix : Migration
    {
        /// <summary>
        /// Up only replaces the view body and changes no table data. The view reads
        /// productInventoryLog, InventoryTaskDetail, InventoryTask, InventoryRun,
        /// invoiceTransaction, invoice, PurchaseOrder, ReceivedOrder and
        /// productInventoryAdjustment. Each of those tables, and every column the view names, must
        /// exist when this runs or the ALTER fails.
        /// </summary>
        public override void Up()
        {
            // Only comments come before ALTER VIEW, which must open its batch. Each branch keeps
            // only rows with posted = 1 and tags them: 101 through task detail, task and run, 200
            // through invoice transaction, 301 through PurchaseOrder, 302 through ReceivedOrder,
            // 401 or 410 through adjustment, and 500 when all five link columns are NULL. For
            // example, a row whose invoice transaction leads to invoice 1005 becomes 200, 'Invoice
            // #1005', with time and creator from the transaction. Adjustment type 401 gives
            // 'Adjustment Move', type 7 gives 'Adjustment Other', and a NULL type matches neither
            // test. UNION drops identical rows.
            Database.ExecuteNonQuery(@"
/*

                    101 - Inventory run commits
					200 = Invoice	
                    301 = Purchase Order Ordered
                    302 = Purchase Order Received
                   
                    401 - Adjustment Inventory move
                    410 - Adjustment Other

                    500 - Unknown

                */
ALTER VIEW [dbo].[viewProductInventoryHistory]
AS
    --INVENTORY RUN COMMIT
    SELECT pil.id,
           pil.productId,
           pil.createdTime,
           101 AS [changeTypeId],
           'Inventory Run: ' + CAST (ir.name AS NVARCHAR (200)) AS [changeType],
           ir.modifiedBy AS createdBy,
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
           INNER JOIN
           DBO.InventoryRun AS ir
           ON it.inventoryRun = ir.Id
    WHERE  pil.posted = 1
    UNION
    -- INVOICE
    SELECT pil.id,
           pil.productId,
           it.createdTime,
           200 AS [changeTypeId],
           'Invoice #' + CAST (i.invoiceNumber AS NVARCHAR (200)) AS [changeType],
           it.createdBy,
           productLocationId,
           qtyOnHand,
           qtyOnHandReserved,
           qtyOnOrder,
           qtyOnORderReserved,
           it.comments
    FROM   DBO.productInventoryLog AS pil
           INNER JOIN
           DBO.invoiceTransaction AS it
           ON pil.invoiceTransactionId = it.Id
           INNER JOIN
           DBO.invoice AS i
           ON it.invoiceId = i.id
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
           AND invoiceTransactionId IS NULL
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
