/*
 * Schema migration that changes Product.priceWithTax to the SQL Server MONEY type, then redefines
 * the product list view so it returns that price alongside stock totals and stock value.
 */
using System;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_11
{
    [Migration(2015, 11, 10, 10, 12, 10)]
    public class UpdatePRoductTableAndView : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery("ALTER TABLE product alter column priceWithTax MONEY");
            // The Inventory CTE sums posted inventory log rows per product, and the left join
            // gives products without log rows zero sums. qtyTimesCostIgnoringNegative clamps
            // negative stock: on-hand -3, reserved 1 and cost 10 give totalOnHand -2, qtyTimesCost
            // -20 and 0.
            Database.ExecuteNonQuery(@"

ALTER VIEW [dbo].[viewProductList]
AS
WITH Inventory(productId, Gid, qtyOnHand,qtyOnHandReserved,qtyOnOrder,qtyOnOrderReserved)
AS (
SELECT product.id as productId, 
       product.Gid as gid,
       SUM(isNull(qtyOnHand,0))			AS qtyOnHand, 
       SUM

(isNull(qtyOnHandReserved,0))	AS qtyOnHandReserved,
       SUM(isNull(qtyOnOrder,0))			AS qtyOnOrder, 
		SUM(isNull(qtyOnOrderReserved,0))	AS qtyOnOrderReserved
FROM	dbo.Product 
LEFT OUTER JOIN    dbo.productInventoryLog on (Product.id = dbo.productInventoryLog.productId and posted=1)
                GROUP BY Product.id, product.Gid 
)
SELECT  Product.id,Product.gid, Product.bin,
        styleNumber, vendorSku,             title, cost, price,priceWithTax, pv.name as vendor, product.ean,product.release,
        pd.name as Department, qtyOnHand,qtyOnHandReserved,qtyOnOrder,qtyOnOrderReserved,Active, 
		qtyOnHand+qtyOnHandReserved as totalOnHand,			
		((qtyOnHand + qtyOnHandReserved) * cost) as qtyTimesCost,
		case when			(qtyOnHand + qtyOnHandReserved) < 0 then 0
		else				((qtyOnHand + qtyOnHandReserved) * cost) 
		END  as qtyTimesCostIgnoringNegative,
        productType, product.LastMatchAttempt, product.LastMatchSuccess
FROM PRODUCT
LEFT OUTER Join ProductVendor pv on pv.id = product.vendor
LEFT OUTER JOIN ProductDepartment pd on pd.id = product.department
LEFT OUTER JOIN Inventory i on i.productid = product.id 
 

");
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
