/*
 * Redefines viewProductInventoryHistory so each posted ProductInventoryLog row appears with a
 * change type code, a label, the creator and the logged quantities. Up sends one ALTER VIEW
 * through ExecuteNonQuery, so the view must already exist. Each UNION branch picks rows by the
 * link column they carry and joins the table that gives the label and creator. The branch for
 * unlinked rows requires all five link columns, receivedOrderId among them, to be NULL.
 */
using System;
using System.Linq;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_7_0
{
    [Migration(2012, 7, 18, 11, 58, 0)]
    public class ReceiveOrderChangesHistoryView : Migration
    {
        /// <summary>
        /// Only the view definition changes, and no table data is touched. ProductInventoryLog must
        /// already have every column the view names, or the ALTER fails. These are receivedOrderId,
        /// purchaseOrderId, invoiceTransactionId, inventoryTaskDetailId,
        /// productInventoryAdjustmentId and inventoryAdjustmentType.
        /// </summary>
        public override void Up()
        {
            
            // Only comments precede ALTER VIEW, which must open its batch. Rows tagged 101 take
            // the run name and modifiedBy through task detail, task and run. Rows tagged 200 take
            // the invoice number, time, creator and comments from the invoice transaction. Rows
            // tagged 301 build their label from poNumber. Rows tagged 401 and 410 take time,
            // creator and comments from the adjustment and are split on inventoryAdjustmentType
            // 401. For example, type 401 gives 'Adjustment Move', type 3 gives 'Adjustment Other',
            // and a NULL type fails both tests. A 500 row has NULL creator and comments. UNION
            // drops identical rows.
            Database.ExecuteNonQuery(@"
                            /****** Object:  View [dbo].[viewProductInventoryHistory]    Script Date: 07/18/2012 10:36:56 ******/
                             /*

                                101 - Inventory run commits
	
                                200 = Invoice	
   
    
                                301 = Purchase Order Ordered
                                302 = Purchase Order Received
                                310 = Purchase ORder Other
    
                                401 - Adjustment Inventory move
                                410 - Adjustment Other
    
                                500 - Unknown
	
                            */

                             ALTER VIEW [dbo].[viewProductInventoryHistory]  
                             AS
 
                            --INVENTORY RUN COMMIT
                             select pil.id,	   pil.productId,	   pil.createdTime,	  101 as [changeTypeId],  'Inventory Run: ' + CAST(ir.name AS NVARCHAR(200)) as [changeType],
	                              ir.modifiedBy as createdBy,	   productLocationId,	   qtyOnHand,	   qtyOnHandReserved,	   qtyOnOrder,	   qtyOnORderReserved,
	                              '' as comments		
                             from DBO.productInventoryLog			pil
                             join DBO.InventoryTaskDetail	itd on pil.inventoryTaskDetailId = itd.Id
                             join DBO.InventoryTask			it on itd.inventoryTask = it.Id
                             join DBO.InventoryRun		    ir on it.inventoryRun = ir.Id
                             where pil.posted = 1  
                              UNION
                             -- INVOICE
                             select pil.id,	   pil.productId,	   it.createdTime,	   200 as [changeTypeId],	   'Invoice #' + CAST(i.invoiceNumber AS NVARCHAR(200)) as [changeType],
	                              it.createdBy,	   productLocationId,	   qtyOnHand,	   qtyOnHandReserved,	   qtyOnOrder,	   qtyOnORderReserved,	   it.comments		
                             from DBO.productInventoryLog			pil
                             join DBO.invoiceTransaction	it on pil.invoiceTransactionId = it.Id
                             join DBO.invoice						i  on it.invoiceId = i.id
                             where pil.posted = 1 
                            UNION
                            -- PURCHASE ORDER
                            select pil.id,	   pil.productId,	   pil.createdTime, 301 as [changeTypeId],	 
                              'Purchase Order #' + CAST(p.poNumber AS NVARCHAR(200)) + ' Submitted to Vendor' as [changeType],
	                              p.createdBy,	   productLocationId,	   qtyOnHand,	   qtyOnHandReserved,	   qtyOnOrder,	
	                                 qtyOnORderReserved,	   '' as comments		
                              from DBO.productInventoryLog pil
                              left outer join DBO.PurchaseOrder p						  on pil.purchaseOrderId = p.id
                             where pil.posted = 1   
 
  
                            UNION 
                             --ADJUSTMENTS
                            select pil.id,    pil.productId,	   pila.createdTime,	  401 as [changeTypeId],	   'Adjustment Move' as [changeType],
	                              pila.createdBy,	   productLocationId,	   qtyOnHand,	   qtyOnHandReserved,	   qtyOnOrder,	   qtyOnORderReserved,	   pila.comments		
                             from DBO.productInventoryLog			pil
                             join DBO.productInventoryAdjustment	pila on pil.productInventoryAdjustmentId = pila.Id
                             where pil.posted = 1 
                             and   pil.inventoryAdjustmentType = 401
                            UNION
                            select pil.id,    pil.productId,	   pila.createdTime,	  410 as [changeTypeId],	   'Adjustment Other' as [changeType],
	                              pila.createdBy,	   productLocationId,	   qtyOnHand,	   qtyOnHandReserved,	   qtyOnOrder,	   qtyOnORderReserved,	   pila.comments		
                             from DBO.productInventoryLog			pil
                             join DBO.productInventoryAdjustment	pila on pil.productInventoryAdjustmentId = pila.Id
                             where pil.posted = 1 
                             and   pil.inventoryAdjustmentType <> 401
 
                            UNION
                            -- UNKNOWN
                            select pil.id,    pil.productId,	   pil.createdTime,	  500 as [changeTypeId],	   'Unknown' as [changeType],
	                              null as createdBy,	   productLocationId,	   qtyOnHand,	   qtyOnHandReserved,	   qtyOnOrder,	   qtyOnORderReserved,	   null	as comments
                             from DBO.productInventoryLog			pil
 
                             where pil.posted = 1 
                             and   productInventoryAdjustmentId IS NULL
                             and   invoiceTransactionId IS NULL
                             and   PurchaseOrderId is null
                             and   inventoryTaskDetailId is null
                             and   receivedOrderId is null ");
        }

        public override void Down()
        {
        }
    }
}
