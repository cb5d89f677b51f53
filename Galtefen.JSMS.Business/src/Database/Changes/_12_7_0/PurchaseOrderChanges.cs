/*
 * Replaces the PurchaseOrderTransaction tables with a direct purchaseOrderId link on
 * ProductInventoryLog. Up adds the new columns, copies each log row's order id through the old
 * detail tables, redefines the history view, sets isSubmitted from status, and then drops the old
 * tables and column. The order matters. The copy must read the old tables before they are removed,
 * and the view needs purchaseOrderId in place. The DropColumnCascading procedure from the
 * DBDropHelper migration must also exist before it is called.
 */
using System;
using System.Linq;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._12_7_0
{
    [Migration(2012, 6, 22, 2, 58, 0)]
    public class PurchaseOrderChanges : Migration
    {
        public override void Up()
        {
            // This column is nullable, so existing log rows hold NULL until the update below fills
            // the ones linked to a purchase order.
            Database.AddColumn("ProductInventoryLog", "purchaseOrderId", DbType.Int32, ColumnProperty.Null);
            // gid and replicatedTime are added to both PurchaseOrder and PurchaseOrderDetail, and
            // all of them are nullable.
            Database.AddColumn("PurchaseOrder", "gid", DbType.Guid, ColumnProperty.Null);
            Database.AddColumn("PurchaseOrder", "replicatedTime", DbType.DateTime, ColumnProperty.Null);
            // Starts as NULL; the status updates near the end of Up set it for existing orders.
            Database.AddColumn("PurchaseOrder", "isSubmitted", DbType.Boolean, ColumnProperty.Null);

            Database.AddColumn("PurchaseOrderDetail", "gid", DbType.Guid, ColumnProperty.Null);
            Database.AddColumn("PurchaseOrderDetail", "replicatedTime", DbType.DateTime, ColumnProperty.Null);

            // Each log row with purchaseOrderTransactionDetail set is matched to its transaction
            // detail and then to its order detail, and takes that detail's purchaseOrder. Because
            // these are left joins, a row whose detail is missing gets NULL rather than being
            // skipped. Example: a log row points at transaction detail 9, whose
            // purchaseOrderDetailId leads to an order detail with purchaseOrder 42, so the row
            // gets purchaseOrderId 42.
            Database.ExecuteNonQuery(" UPDATE ProductInventoryLog set purchaseOrderId = pod.purchaseOrder " +
                                        "from ProductInventoryLog as pil " +
                                        "LEFT JOIN PurchaseOrderTransactionDetail as ptd " +
                                        "LEFT JOIN PurchaseOrderDetail as pod " +
                                        "on pod.id = ptd.purchaseOrderDetailId " +
                                        "on ptd.id = pil.purchaseOrderTransactionDetail " +
                                        "where purchaseOrderTransactionDetail is not null ");

            // The view keeps only log rows with posted = 1 and tags each branch with a code from
            // the comment block. The codes are 101 for inventory runs, 200 for invoices, 301 for
            // purchase orders, 401 and 410 for adjustments split on inventoryAdjustmentType 401,
            // and 500 for rows with no adjustment, invoice, purchase order or task detail link.
            // The 301 branch reads the purchaseOrderId column added above. UNION removes identical
            // rows across branches.
            Database.ExecuteNonQuery(
                    @"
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

                             ALTER VIEW viewProductInventoryHistory  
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
                            select pil.id,	   pil.productId,	   pil.createdTime, 301 as [changeTypeId],	   'Purchase Order #' + CAST(p.poNumber AS NVARCHAR(200)) + ' Submitted to Vendor' as [changeType],
	                              p.createdBy,	   productLocationId,	   qtyOnHand,	   qtyOnHandReserved,	   qtyOnOrder,	   qtyOnORderReserved,	   '' as comments		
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
                            
   
                    ");

            // Status is compared as text. '20', '30' and '40' mark an order as submitted, '10'
            // marks it as not submitted, and any other status leaves isSubmitted NULL.
            Database.ExecuteNonQuery("Update PurchaseOrder set isSubmitted = 1 WHERE status in ( '40', '30', '20' )");
            Database.ExecuteNonQuery("Update PurchaseOrder set isSubmitted = 0 WHERE status = '10'");
            // The backfill above has already read these tables, and the detail table is removed
            // before PurchaseOrderTransaction.
            Database.RemoveTable("PurchaseOrderTransactionDetail");
            Database.RemoveTable("PurchaseOrderTransaction");
            // SQL Server refuses to drop a column that constraints or indexes still use. So the
            // procedure first drops the constraints, defaults and non-unique-constraint
            // nonclustered indexes it finds on this column.
            Database.ExecuteNonQuery("exec DropColumnCascading 'ProductInventoryLog', 'purchaseOrderTransactionDetail'");
            // This runs only after the cascading drop has cleared the column's dependencies.
            Database.RemoveColumn("ProductInventoryLog", "purchaseOrderTransactionDetail");


        }

        public override void Down()
        {
        }
    }
}
