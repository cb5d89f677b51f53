/*
 * Alters viewProductList to read quantities from the indexed inventory summary, and rebuilds a
 * covering index on product for the columns the view selects.
 */
using System.Linq;
using Migrator;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views {
    [Migration(2018, 5, 16, 21, 12, 1)]
	public class viewProductList_UpdateToUseIndexedView : Migration
	{
		public override void Up()
		{
			// ALTER needs the view to exist already. NOEXPAND makes the query use the indexed
			// view's stored rows. On-hand plus reserved of 5 and 2 gives totalOnHand 7, and with
			// cost 3 that gives qtyTimesCost 21; a negative total gives 0 in the ignoring-negative
			// column. Dropping the index before creating it lets the script run again.
			string sql = @"

ALTER VIEW viewProductList
AS
SELECT  Product.id,Product.gid, Product.bin,
        styleNumber, vendorSku,             title, cost, price,priceWithTax, pv.name as vendor, 
		product.ean,product.release,
        pd.name as Department, qtyOnHand,qtyOnHandReserved,qtyOnOrder,qtyOnOrderReserved,Active, 
		qtyOnHand+qtyOnHandReserved as totalOnHand,			
		((qtyOnHand + qtyOnHandReserved) * cost) as qtyTimesCost,
		case when			(qtyOnHand + qtyOnHandReserved) < 0 then 0
		else				((qtyOnHand + qtyOnHandReserved) * cost) 
		END  as qtyTimesCostIgnoringNegative,
        productType, product.LastMatchAttempt, product.LastMatchSuccess, product.ExternalItemNumber
FROM PRODUCT
 
LEFT OUTER Join ProductVendor pv on pv.id = product.vendor
LEFT OUTER JOIN ProductDepartment pd on pd.id = product.department
LEFT OUTER JOIN iviewCurrentProductInventorySummary i WITH (NOEXPAND) on i.productid = product.id

GO
IF EXISTS (SELECT * from sys.indexes where name = 'IX_Product_viewList' and object_id = OBJECT_ID('dbo.product'))
    DROP INDEX product.IX_Product_viewList
GO

create nonclustered index IX_Product_viewList on dbo.product(styleNumber) include(id,cost,price,productType,department,title,vendor,gid,active,vendorSku,bin,ean,release,lastMatchAttempt,lastMatchSuccess,priceWithTax,externalItemNumber)

";

			ScriptHelper.RunScript(Database, sql);


        }

        /// <summary>
        /// Down is empty, so the altered view and the index remain.
        /// </summary>
        public override void Down()
        {
        }
    }
}
