using System;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2023_10
{
    /// <summary>
    /// Migrations run in the order of this timestamp, so it places this view rebuild after the
    /// store transfer and receiving columns added earlier in October.
    /// </summary>
    [Migration(2023, 10, 19, 0, 1, 5)]
    public class UpdateHistoryView : Migration
    {
        /// <summary>
        /// Every branch keeps only posted log rows, and UNION removes rows that are identical
        /// across branches, so a log row matched by two branches appears twice only when its text
        /// or type id differs.
        /// </summary>
        public override void Up()
        {
            // The Texts CTE takes a single row from the text function and each branch cross joins
            // it. If the function returns no row, every branch returns nothing and the view is
            // empty.
            ScriptHelper.RunScript(Database, @"
 
ALTER VIEW viewProductInventoryHistory    
 AS         
 WITH Texts AS (         
 select top 1 * from dbo.fnInventoryHistoryTexts()    
 )    
    
    --INVENTORY RUN COMMIT    
    SELECT pil.id,    
           pil.productId,    
           pil.createdTime,    
           101 AS [changeTypeId],    
           Texts.textInventoryRun + ' - ' + CAST (it.title AS NVARCHAR (200)) AS [changeType],    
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
   CROSS JOIN TEXTS    
               
    WHERE  pil.posted = 1    
    UNION    
     
   -- INVOICE    
    SELECT pil.id,    
           pil.productId,    
           pil.createdTime,    
           200 AS [changeTypeId],    
     Texts.textSale + CAST (i.invoiceNumber AS NVARCHAR (200)) AS [changeType],    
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
        
        CROSS JOIN TEXTS    
    WHERE  pil.posted = 1    
    UNION    
    -- PURCHASE ORDER    
    SELECT pil.id,    
           pil.productId,    
           pil.createdTime,    
           301 AS [changeTypeId],    
           Texts.textOrdered + '#' + CAST (p.poNumber AS NVARCHAR (200)) + ' Submitted to Vendor' AS [changeType],    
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
      CROSS JOIN TEXTS    
    WHERE  pil.posted = 1    
    UNION    
      -- Received ORDER (where type = 1 that is a receive order, where type = 2 that is a RTV)    
    SELECT pil.id,    
           pil.productId,    
           pil.createdTime,    
           302 AS [changeTypeId],    
     texts.textItemsReceived + CAST (p.roNumber AS NVARCHAR (200))  AS [changeType],    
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
      CROSS JOIN TEXTS    
    WHERE  pil.posted = 1 and type = 1    
  UNION    
      -- Received ORDER (where type = 1 that is a receive order, where type = 2 that is a RTV)    
    SELECT pil.id,    
           pil.productId,    
           pil.createdTime,    
           302 AS [changeTypeId],    
           texts.textItemsReturned + CAST (p.roNumber AS NVARCHAR (200))  AS [changeType],    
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
      CROSS JOIN TEXTS    
    WHERE  pil.posted = 1 and type = 2    
    
     
    UNION    
   -- Received ORDER (where type = 3 or 4 that is a store transfer)    
    SELECT pil.id,    
           pil.productId,    
           pil.createdTime,    
           302 AS [changeTypeId],    
           texts.textInterStoreTransfer + CAST (p.roNumber AS NVARCHAR (200))   AS [changeType],    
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
      CROSS JOIN TEXTS    
    WHERE  pil.posted = 1 and type in (3,4)    
     
 UNION    
   -- Received ORDER (where type = 1 that is a receive order, where type = 2 that is a RTV)    
    SELECT pil.id,    
           pil.productId,    
           pil.createdTime,    
           302 AS [changeTypeId],    
           'OTHER? Order #' + CAST (p.roNumber AS NVARCHAR (200))   AS [changeType],    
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
      CROSS JOIN TEXTS    
    WHERE  pil.posted = 1 and type not in (1,2,3,4)    
    
 UNION    
   -- ECOM ORDER (where type = 1 that is a receive order, where type = 2 that is a RTV)    
    SELECT pil.id,    
           pil.productId,    
           pil.createdTime,    
           302 AS [changeTypeId],    
           texts.textEComOrder  + CAST (p.orderNumber AS NVARCHAR (200))   AS [changeType],    
           p.createdBy,    
           pil.productLocationId,    
           qtyOnHand,    
           qtyOnHandReserved,    
           qtyOnOrder,    
           qtyOnORderReserved,    
      '' AS comments    
    FROM   DBO.productInventoryLog AS pil    
           JOIN    
           DBO.EComOrder AS p    
           ON pil.eComOrderID = p.id    
      CROSS JOIN TEXTS    
    WHERE  pil.posted = 1      
    
     
    UNION    
    --ADJUSTMENTS    
    SELECT pil.id,    
         
      pil.productId,    
           pila.createdTime,    
           401 AS [changeTypeId],    
           texts.textADjustment AS [changeType],    
           pila.createdBy,    
           pil.productLocationId,    
           qtyOnHand,    
           qtyOnHandReserved,    
           qtyOnOrder,    
           qtyOnORderReserved,    
           --texts.textCommet As comments,  
		   pila.comments As comments
    FROM   DBO.productInventoryLog AS pil    
           INNER JOIN    
           DBO.productInventoryAdjustment AS pila    
           ON pil.productInventoryAdjustmentId = pila.Id    
      CROSS JOIN TEXTS    
    WHERE  pil.posted = 1    
           AND pil.inventoryAdjustmentType = 401    
    UNION    
    SELECT pil.id,    
           pil.productId,    
           pila.createdTime,    
           410 AS [changeTypeId],    
           texts.textadjustmentother AS [changeType],    
           pila.createdBy,    
		   pil.productLocationId,    
           qtyOnHand,    
           qtyOnHandReserved,    
           qtyOnOrder,    
           qtyOnORderReserved,    
           pila.comments    
    FROM   DBO.productInventoryLog AS pil    
           INNER JOIN    
           DBO.productInventoryAdjustment AS pila    
           ON pil.productInventoryAdjustmentId = pila.Id    
      CROSS JOIN TEXTS    
    WHERE  pil.posted = 1    
           AND pil.inventoryAdjustmentType <> 401    
    UNION    
    -- UNKNOWN    
    SELECT pil.id,    
           pil.productId,    
           pil.createdTime,    
           500 AS 
[changeTypeId],    
           texts.textUnknown AS [changeType],    
           NULL AS createdBy,    
           productLocationId,    
           qtyOnHand,    
           qtyOnHandReserved,    
   qtyOnOrder,    
           qtyOnORderReserved,    
           NULL AS comments    
    FROM   DBO.    
productInventoryLog AS pil    
 CROSS JOIN TEXTS    
    WHERE  pil.posted = 1    
           AND productInventoryAdjustmentId IS NULL    
           AND invoiceId IS NULL    
           AND PurchaseOrderId IS NULL    
           AND inventoryTaskDetailId IS NULL    
           AND receivedOrderId IS NULL    
     AND ecomOrderID is NULL;   
GO


"); 
        }

        /// <summary>
        /// Down throws, so this migration cannot be rolled back through the migrator. A rollback
        /// past it stops here.
        /// </summary>
        public override void Down()
        {
            // Throwing leaves the view as Up altered it, since this class holds no earlier view
            // definition to put back.
            throw new NotImplementedException();
        }
    }
}
