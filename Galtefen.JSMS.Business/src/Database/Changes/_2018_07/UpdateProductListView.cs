/*
 * Redefines viewProductList so that it also exposes the taxable2, taxAmount and taxamount2 columns
 * that earlier migrations added to Product, alongside the existing product, vendor, department and
 * inventory columns.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{
    /// <summary>
    /// Update product list view
    /// </summary>
    [Migration(2018, 7, 24, 16, 00, 00)]
    public class UpdateProductListView : Migration
    {
        public override void Up()
        {
            // The inventory summary is left joined, so products without a summary row get null
            // quantities and null totals. As an example, 3 on hand minus with 1 reserved and a
            // cost of 10 gives a totalOnHand of -2 and a qtyTimesCost of -20, but
            // qtyTimesCostIgnoringNegative is 0. NOEXPAND makes SQL Server read the indexed view's
            // own index instead of expanding its definition.
            Database.ExecuteNonQuery(@"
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
        productType, product.LastMatchAttempt, product.LastMatchSuccess, product.ExternalItemNumber,
		product.taxable, product.taxable2, product.taxAmount, product.taxamount2
FROM PRODUCT
 
LEFT OUTER Join ProductVendor pv on pv.id = product.vendor
LEFT OUTER JOIN ProductDepartment pd on pd.id = product.department
LEFT OUTER JOIN iviewCurrentProductInventorySummary i WITH (NOEXPAND) on i.productid = product.id");
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
