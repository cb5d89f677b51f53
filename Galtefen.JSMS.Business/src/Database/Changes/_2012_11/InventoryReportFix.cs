/*
 * Redefines viewProductList to list every product with its summed posted inventory, vendor and
 * department names, and the value of its stock.
 */
using Migrator.Framework;


namespace Galtefen.JSMS.Business.Database.Changes._2012_11
{
    [Migration(2012, 11, 28, 10, 49, 10)]
    public class InventoryReportFix : Migration
    {
        public override void Up()
        {
          
            // posted=1 sits in the join condition rather than a WHERE clause, so a product with no
            // posted log rows still yields one row of NULLs, which isNull turns into 0 before SUM.
            // qtyTimesCost is (qtyOnHand + qtyOnHandReserved) * cost: 5 on hand and 2 reserved at
            // cost 3.00 gives 21.00. The outer joins keep products that have no vendor or
            // department, with those names shown as NULL.
            this.Database.ExecuteNonQuery(@"

        
                ALTER VIEW [dbo].[viewProductList]
                AS
                WITH Inventory(productId, Gid, qtyOnHand,qtyOnHandReserved,qtyOnOrder,qtyOnOrderReserved)
                AS (
                SELECT product.id as productId, 
	                   product.Gid as gid,
	                   SUM(isNull(qtyOnHand,0))			AS qtyOnHand, 
	                   SUM(isNull(qtyOnHandReserved,0))	AS qtyOnHandReserved,
	                   SUM(isNull(qtyOnOrder,0))			AS qtyOnOrder, 
	                   SUM(isNull(qtyOnOrderReserved,0))	AS qtyOnOrderReserved
                FROM	dbo.Product 
                LEFT OUTER JOIN    dbo.productInventoryLog on (Product.id = dbo.productInventoryLog.productId and posted=1)
                GROUP BY Product.id, product.Gid 
                )
                SELECT  Product.id,Product.gid, 
		                styleNumber, vendorSku,
		                title, cost, price, pv.name as vendor, pd.name as Department, qtyOnHand,qtyOnHandReserved,qtyOnOrder,qtyOnOrderReserved,Active, ((qtyOnHand + qtyOnHandReserved) * cost) as qtyTimesCost,
		                productType
                FROM PRODUCT
                LEFT OUTER Join ProductVendor pv on pv.id = product.vendor
                LEFT OUTER JOIN ProductDepartment pd on pd.id = product.department
                LEFT OUTER JOIN Inventory i on i.productid = product.id 
                 
 

    ");
        }

        public override void Down()
        {
        }
    }
}
