/*
 * Redefines viewProductList with the same query as InventoryReportFix, plus Product.bin.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2012_12
{
    [Migration(2012, 12, 13, 11, 22)]
    public class AddBinToProductListView : Migration
    {
        public override void Up()
        {
            // ALTER VIEW replaces the whole definition, which is why the full query is restated
            // here. Any later change to this view must also restate every column, including bin,
            // or that column drops out of the view.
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
SELECT  Product.id,Product.gid, Product.bin,
        styleNumber, vendorSku,             title, cost, price, pv.name as vendor, 
        pd.name as Department, qtyOnHand,qtyOnHandReserved,qtyOnOrder,qtyOnOrderReserved,Active, ((qtyOnHand + qtyOnHandReserved) * cost) as qtyTimesCost,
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
