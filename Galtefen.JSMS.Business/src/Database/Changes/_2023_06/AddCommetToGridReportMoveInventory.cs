/*
 * Changes the inventory history so that log rows tied to an adjustment of type 401 show a
 * batch-movement label, in Spanish or English, in their comments column. Up first alters
 * fnInventoryHistoryTexts to return a twelfth label. It then alters viewProductInventoryHistory,
 * which reads the single label row once through the Texts expression and cross joins it into every
 * branch. Each branch picks posted log rows by which link column is set, and the unknown branch
 * takes rows whose six link columns are all null. Both statements are ALTER, so the function and
 * the view must already exist.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_06 {
    /// <summary>
    /// Runs after the migrations stamped in late June, so the discounted-sales view changes are
    /// already applied when this one runs.
    /// </summary>
    [Migration(2023, 7, 7, 12, 41, 0)]
    public class AddCommetToGridReportMoveInventory : Migration {
        /// <summary>
        /// The constructor is empty. The migration keeps no fields, so Up and Down act only through
        /// the Database connection inherited from Migration.
        /// </summary>
        public AddCommetToGridReportMoveInventory() { }

        /// <summary>
        /// The function is altered before the view because the view reads the new textCommet
        /// column; the reverse order would fail while the function lacks that column.
        /// </summary>
        public override void Up() {
            // The function returns exactly one row: the Spanish labels when any system.language
            // setting starts with "es-", otherwise the English ones. Every column added to the
            // table definition must also be added to both insert lists.
            Database.ExecuteNonQuery(@"
ALTER function fnInventoryHistoryTexts()  
RETURNS @textTable TABLE   
(  
 textItemsReturned nvarchar(1000),  
 textSale nvarchar(1000),  
 textReturn nvarchar(1000),  
 textAdjustment nvarchar(1000),  
 textItemsReceived nvarchar(1000),  
 textAdjustmentOther nvarchar(1000),  
 textEComOrder nvarchar(1000),  
 textInterStoreTransfer nvarchar(1000),  
 textInventoryRun nvarchar(1000),  
 textOrdered nvarchar(1000),  
 textUnknown nvarchar(1000),
 textCommet nvarchar(1000)
)  
 AS  
 BEGIN  
    
 IF EXISTS(SELECT * from SystemSetting where setting = 'system.language' and value like 'es-%')  
 BEGIN  
 insert into @textTable(textItemsReturned, textSale, textReturn, textADjustment, textItemsReceived, textAdjustmentOther, textEComOrder, textInterStoreTransfer, textInventoryRun, textOrdered, textUnknown, textCommet)  
 select 'Devueltos al vendedor - RTV#',  
     'Venta - ',  
     'Devoluciuon - ',  
     'Ajuste – Movimiento de Inventario',  
     'Orden de Compra - Recibido - RO#',  
     'Ajuste - Otro',  
     'Orden eCom - ',  
     'Traslado - ',  
     'Compromisos de Ejecución de Inventario',  
     'Orden de Compra – Pedido',  
     'Desconocido',
	 'Movimiento por lotes'
 END   
 ELSE  
 BEGIN  
 insert into @textTable(textItemsReturned, textSale, textReturn, textADjustment, textItemsReceived, textAdjustmentOther, textEComOrder, textInterStoreTransfer, textInventoryRun, textOrdered, textUnknown, textCommet)  
 select 'Items Returned - RTV#',  
   'Sale - ',  
   'Return - ',  
   'Adjustment - Inventory Move',  
   'Purchase Order - Received - RO#',  
   'Adjustment - Other',  
   'eCom Order - ',  
   'Transfer - ',  
   'Inventory Run Commits',  
   'Purchase Order - Ordered',  
   'Unknown',
   'Batch movement'
   
 END  
 return   
 END  
 
");
            // Each UNION branch must keep the same twelve columns in the same order. UNION also
            // removes rows that are identical across all columns, so two branches that produce the
            // same values for one log row collapse into one row.
            Database.ExecuteNonQuery(@"
ALTER view viewProductInventoryHistory  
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
           productLocationId,  
           qtyOnHand,  
           qtyOnHandReserved,  
           qtyOnOrder,  
           qtyOnORderReserved,  
           texts.textCommet As comments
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
     
");
        }

        /// <summary>
        /// Down is empty, so rolling back leaves both the altered function and the altered view in
        /// place.
        /// </summary>
        public override void Down() { }
    }
}
