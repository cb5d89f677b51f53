/*
 * Rebuilds the inventory history view so that its change descriptions come from a
 * language-dependent label function, all through one SQL Server script. The script first drops
 * fnInventoryHistoryTexts if a table-valued function by that name exists, and then creates it. It
 * then alters viewProductInventoryHistory to join the function's row into its branches, and
 * finally alters the function again with the same body. The function has to exist before the ALTER
 * VIEW batch because the view selects from it. The view itself must already exist, since it is
 * altered rather than created. Down is empty.
 */
using Galtefen.JSMS.Business.Database.Helpers;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_09
{
    /// <summary>
    /// Derives from Migration, so the migration runner calls Up to apply it; all of the work is the
    /// one script built in Up.
    /// </summary>
    [Migration(2018, 9, 25, 9, 47, 1)]
    public class AddLanguagesTableAndFixInventoryHistoryView : Migration
    {
        /// <summary>
        /// Each view branch builds changeType from a label plus a number cast to nvarchar(200). For
        /// example, invoice number 1234 gives 'Sale - 1234' under English settings and 'Venta -
        /// 1234' under Spanish ones, and a type 1 received order with roNumber 55 gives 'Items
        /// Received - RO#55'. The inventory-run, purchase-order and OTHER? branches use fixed
        /// English text whatever the language, so poNumber 77 always gives 'Purchase Order #77
        /// Submitted to Vendor'. Only log rows with posted = 1 appear. Adjustment rows take
        /// createdTime, createdBy and comments from productInventoryAdjustment rather than from the
        /// log row. Inventory runs take createdBy from the task's modifiedBy, and order rows take
        /// it from the order. The inventory-run branch inner-joins through InventoryTaskDetail to
        /// InventoryTask, so a log row whose detail has no matching task is left out of that
        /// branch. Inventory-run and order rows carry an empty string as comments, while Unknown
        /// rows carry NULL for both createdBy and comments.
        /// </summary>
        public override void Up()
        {
            // The function always returns exactly one row of labels. Spanish labels are used only
            // when SystemSetting id 49 has a value starting with "es-"; if that row is missing,
            // the English labels are used. Each branch holds textAdjustmentOther in its own
            // language. The view uses CROSS JOIN with Texts on every branch, so if the function
            // returned no row, the view would return no rows at all. The view uses UNION, not
            // UNION ALL, so identical rows are collapsed. Rows are split by which foreign key on
            // productInventoryLog is set. A log row that has more than one key set appears once
            // per matching branch. The received-order rows are split by type: 1 is a receive
            // order, 2 is a return to vendor, and any other value falls to the "OTHER?" branch.
            // All three received-order branches share changeTypeId 302. Adjustments get 401 when
            // inventoryAdjustmentType is 401 and 410 otherwise. The "Unknown" branch (500) takes
            // only rows where every link column is null.
            string script = @" IF object_id(N'fnInventoryHistoryTexts', N'TF') IS NOT NULL
    DROP FUNCTION fnInventoryHistoryTexts
GO

create function fnInventoryHistoryTexts()
RETURNS @textTable TABLE 
(
	textItemsReturned nvarchar(1000),
	textSale nvarchar(1000),
	textReturn nvarchar(1000),
	textAdjustment nvarchar(1000),
	textItemsReceived nvarchar(1000),
	textAdjustmentOther nvarchar(1000)
)
 AS
 BEGIN
  
 IF EXISTS(SELECT * from SystemSetting where id = 49 and value like 'es-%')
 BEGIN
	insert into @textTable(textItemsReturned, textSale, textReturn, textADjustment, textItemsReceived, textAdjustmentOther)
	select 'Devueltos al vendedor - RTV#',
		   'Venta - ',
		   'Devoluciuon - ',
		   'Ajuste (Movimiento)',
		   'Orden Recibida - RO#',
		   'Ajuste (Otro)';
 END 
 ELSE
 BEGIN
	insert into @textTable(textItemsReturned, textSale, textReturn, textADjustment, textItemsReceived, textAdjustmentOther)
	select 'Items Returned - RTV#',
			'Sale - ',
			'Return - ',
			'Adjustment Move',
			'Items Received - RO#',
			'Adjustment Other';
	
 END
 return 
 END
 GO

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
    WHERE  pil.posted = 1 and type not in (1,2)

	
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
           AND receivedOrderId IS
 NULL;



		    GO

		

	GO 


alter function fnInventoryHistoryTexts()
RETURNS @textTable TABLE 
(
	textItemsReturned nvarchar(1000),
	textSale nvarchar(1000),
	textReturn nvarchar(1000),
	textAdjustment nvarchar(1000),
	textItemsReceived nvarchar(1000),
	textAdjustmentOther nvarchar(1000)
)
 AS
 BEGIN
  
 IF EXISTS(SELECT * from SystemSetting where id = 49 and value like 'es-%')
 BEGIN
	insert into @textTable(textItemsReturned, textSale, textReturn, textADjustment, textItemsReceived, textAdjustmentOther)
	select 'Devueltos al vendedor - RTV#',
		   'Venta - ',
		   'Devoluciuon - ',
		   'Ajuste (Movimiento)',
		   'Orden Recibida - RO#',
		   'Ajuste (Otro)';
 END 
 ELSE
 BEGIN
	insert into @textTable(textItemsReturned, textSale, textReturn, textADjustment, textItemsReceived, textAdjustmentOther)
	select 'Items Returned - RTV#',
			'Sale - ',
			'Return - ',
			'Adjustment Move',
			'Items Received - RO#',
			'Adjustment Other';
	
 END
 return 
 END
GO
 ";
            // The whole script, GO lines included, is passed to ScriptHelper in one call, so
            // objects change in the order written: drop and create the function, alter the view,
            // then alter the function. That final ALTER FUNCTION repeats the created body, so the
            // function ends up defined exactly as first created.
            ScriptHelper.RunScript(Database, script);
        }

        /// <summary>
        /// Left empty, so rolling this migration back keeps both the label function and the
        /// rewritten view.
        /// </summary>
        public override void Down()
        {
        }
    }
}
