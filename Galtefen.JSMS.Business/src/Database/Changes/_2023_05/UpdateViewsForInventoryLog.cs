/*
 * Redefines a caption function and the product inventory history view so received orders of type 3
 * or 4 read as transfers and e-commerce orders get their own localized caption. The function
 * yields one row of caption strings, Spanish when setting 49 holds a value starting with 'es-' and
 * English otherwise. The view cross-joins that row into each branch of a UNION over posted
 * productInventoryLog rows, one branch per kind of source document, and builds a changeType
 * caption from it plus the document's number.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_05
{
    [Migration(2023, 05, 29, 02, 00, 2)]
    public class UpdateViewsForInventoryLog : Migration
    {
        /// <summary>
        /// Both objects are rewritten in place with ALTER, so they must already exist. Each
        /// ExecuteNonQuery sends one batch, and SQL Server only accepts ALTER FUNCTION or ALTER
        /// VIEW as the first statement of a batch, which is why the two definitions are sent
        /// separately. The function is altered first because the view reads its
        /// textInterStoreTransfer and textEComOrder columns, and ALTER VIEW fails on a column name
        /// it cannot resolve.
        /// </summary>
        public override void Up()
        {
            // The function always returns exactly one row, because each branch of the IF inserts a
            // single row with the same eight columns. The values bind to the insert's column list
            // by position, so both select lists must keep that order; swapping two strings would
            // swap the captions shown in the view. The view takes the row with top 1 and
            // cross-joins it into every branch, so an empty result here would empty every branch
            // of the view.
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
	textInterStoreTransfer nvarchar(1000)
)
 AS
 BEGIN
  
 IF EXISTS(SELECT * from SystemSetting where id = 49 and value like 'es-%')
 BEGIN
	insert into @textTable(textItemsReturned, textSale, textReturn, textADjustment, textItemsReceived, textAdjustmentOther, textEComOrder, textInterStoreTransfer)
	select 'Devueltos al vendedor - RTV#',
		   'Venta - ',
		   'Devoluciuon - ',
		   'Ajuste (Movimiento)',
		   'Orden Recibida - RO#',
		   'Ajuste (Otro)',
		   'Orden eCom - ',
		   'Traslado - '

 END 
 ELSE
 BEGIN
	insert into @textTable(textItemsReturned, textSale, textReturn, textADjustment, textItemsReceived, textAdjustmentOther, textEComOrder, textInterStoreTransfer)
	select 'Items Returned - RTV#',
			'Sale - ',
			'Return - ',
			'Adjustment Move',
			'Items Received - RO#',
			'Adjustment (Other)',
			'eCom Order - ',
			'Transfer - '
	
 END
 return 
 END

");

            // Each branch tags a posted log row with a changeTypeId and caption: 101 for inventory
            // runs, with the task's modifiedBy as creator; 200 invoices; 301 purchase orders; 302
            // for every received-order and e-commerce branch; 401 and 410 for adjustments; 500
            // when no source id is set. With the Spanish setting, a ReceivedOrder of type 3 and
            // roNumber 57 reads 'Traslado - 57'. A NULL order type or adjustment type fails every
            // = or NOT IN or <> test and drops out, as does a source id matching no record.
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
           pila.comments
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
           'Unknown' AS [changeType],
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

        public override void Down() { }
    }
}
