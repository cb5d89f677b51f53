/*
 * Redefines viewProductList to return one row per product with vendor, department, ean, release
 * and inventory totals. A CTE sums posted inventory log quantities per product, treating missing
 * values as 0, and the outer query derives on-hand totals and stock value.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects;

namespace Galtefen.JSMS.Business.Database.Changes._2014_03
{
    [Migration(2014, 3, 6, 17, 38, 0)]
    public class UPdateView : Migration
    {
        public override void Up()
        {
            // Because posted=1 sits in the join condition, a product with no posted log rows still
            // appears, with zero sums. qtyTimesCost is (qtyOnHand + qtyOnHandReserved) * cost, so
            // -2 on hand at cost 5 gives -10, while qtyTimesCostIgnoringNegative gives 0 for that
            // row.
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
        styleNumber, vendorSku,             title, cost, price, pv.name as vendor, product.ean,product.release,
        pd.name as Department, qtyOnHand,qtyOnHandReserved,qtyOnOrder,qtyOnOrderReserved,Active, 
		qtyOnHand+qtyOnHandReserved as totalOnHand,			
		((qtyOnHand + qtyOnHandReserved) * cost) as qtyTimesCost,
		case when			(qtyOnHand + qtyOnHandReserved) < 0 then 0
		else				((qtyOnHand + qtyOnHandReserved) * cost) 
		END  as qtyTimesCostIgnoringNegative,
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
