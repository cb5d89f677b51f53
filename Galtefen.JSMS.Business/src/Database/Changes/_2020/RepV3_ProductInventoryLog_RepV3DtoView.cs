/*
 * Creates StoreProductInventoryLog_RepV3DtoView, which shows each productInventoryLog row with its
 * integer references replaced by the gid of the row each one points at.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 5, 16, 38, 0)]
	public class RepV3_ProductInventoryLog_RepV3DtoView : Migration{

		public override void Up() {
			// Every join is a left outer join, so a log row still appears when a reference is null
			// or matches nothing; that output column is then null. The user table is joined twice,
			// under the aliases modifiedBy and createdBy. It is bracketed as [user] because user
			// is a reserved word in SQL Server. The log's own integer id is kept alongside its
			// Gid.
			Database.ExecuteNonQuery(@"

create view StoreProductInventoryLog_RepV3DtoView
AS
select  
pil.Gid, 
pil.id as id,
Product.gid as Product,
ProductLocation.gid as ProductLocation,
pil.inventoryAdjustmentType as InventoryAdjustmentType,
pil.QtyOnHand,
pil.QtyOnHandReserved,
pil.QtyOnOrder,
Pil.QtyOnOrderReserved,
pil.CreatedTime,
pil.Posted,
ProductInventoryAdjustment.gid as productinventoryadjustment,
inventorytaskdetail.gid as InventoryTaskDetail,
PurchaseOrder.gid as purchaseorder,
receivedorder.gid as receivedorder,
invoice.gid as invoice,
modifiedBy.gid as modifiedBy,
createdBy.gid as createdBy,
pil.modifiedTime as modifiedTime,
pil.Comments
from productInventoryLog pil
left outer join Product on Product.id = pil.productId
left outer join ProductLocation on ProductLocation.id = pil.productLocationId
left outer join ProductInventoryAdjustment on ProductInventoryAdjustment.id = pil.productInventoryAdjustmentId
left outer join InventoryTaskDetail on InventoryTaskDetail.id = pil.inventoryTaskDetailId
left outer join purchaseorder on PurchaseOrder.id = pil.purchaseOrderId
left outer join receivedorder on receivedorder.id = pil.receivedOrderId
left outer join invoice on invoice.id = pil.invoiceId
left outer join [user] modifiedBy on modifiedBy.id = pil.modifiedBy
left outer join [user] createdBy on createdBy.id = pil.createdBy

");
		}

		public override void Down() {
			
		}
	}
}
