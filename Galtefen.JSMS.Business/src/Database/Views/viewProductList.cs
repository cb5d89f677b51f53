/*
 * Recreates viewProductList so its quantities come from RolledUpInventory per product location,
 * summed per product. This replaces the definition that reads the indexed inventory summary.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views {

    [Migration(2020, 9, 15, 17, 31, 0)]
	public class viewProductList : Migration
	{
		public override void Up()
		{
			// webQty counts only locations with webInventory equal to 1, with null treated as 0.
			// The reserved columns are fixed at 0. With totalOnHand -2 and cost 5, qtyTimesCost is
			// -10 and qtyTimesCostIgnoringNegative is 0. Products without inventory rows get null
			// quantities through the left join.
			string sql = @"

IF OBJECT_ID('viewProductList', 'V') IS NOT NULL
    DROP VIEW viewProductList;

GO
CREATE VIEW viewProductList
AS
WITH Inventory(productId, webQty, totalOnHand, totalOnOrder) AS (

SELECT productId, sum(IIF(ISNULL(pl.webInventory,0) = 1,qtyOnHand,0)) AS webQty, sum(qtyOnHand) AS totalOnHand, SUM(qtyOnOrder) AS totalOnOrder
FROM RolledUpInventory
JOIN ProductLocation pl ON pl.id = dbo.RolledUpInventory.ProductLocationId
 
GROUP BY productId
)
SELECT  Product.id,Product.gid, Product.bin,
        styleNumber, vendorSku,             title, cost, price,priceWithTax, pv.name as vendor, 
		product.ean,product.release,
        pd.name as Department, i.totalOnHand qtyOnHand,0 AS qtyOnHandReserved, i.totalOnOrder qtyOnOrder,0 AS qtyOnOrderReserved,Active, 
		i.totalOnHand as totalOnHand,			
		((i.totalOnHand) * cost) as qtyTimesCost,
		case when			(totalOnHand) < 0 then 0
		else				((totalOnHand) * cost) 
		END  as qtyTimesCostIgnoringNegative,
        productType, product.LastMatchAttempt, product.LastMatchSuccess, product.ExternalItemNumber,
		product.taxable, product.taxable2, product.taxAmount, product.taxamount2, i.webQty
FROM PRODUCT
 
LEFT OUTER Join ProductVendor pv on pv.id = product.vendor
LEFT OUTER JOIN ProductDepartment pd on pd.id = product.department
LEFT OUTER JOIN Inventory i on i.productid = product.id

GO


";
			ScriptHelper.RunScript(Database, sql);
		}

		/// <summary>
		/// Down is empty; rollback leaves the view as is.
		/// </summary>
		public override void Down()
		{
		}


	}

}
