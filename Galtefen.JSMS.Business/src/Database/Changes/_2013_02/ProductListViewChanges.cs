/*
 * Redefines the viewProductList view so it carries inventory totals and stock value alongside
 * product, vendor and department columns.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;

    [Migration(0x7dd, 2, 9, 13, 0x33, 11)]
    public class ProductListViewChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // ALTER needs the view to exist already. The Inventory CTE left joins posted log rows,
            // so a product with none still gets one row, with zeros from isNull and SUM.
            // totalOnHand adds on-hand and reserved. qtyTimesCostIgnoringNegative clamps negative
            // stock to 0, so on-hand -2, reserved 1 and cost 5 give qtyTimesCost -5 but 0 in the
            // clamped column. The vendor and department joins are outer, so missing ones leave
            // null names.
            base.Database.ExecuteNonQuery("\r\nALTER VIEW [dbo].[viewProductList]\r\nAS\r\nWITH Inventory(productId, Gid, qtyOnHand,qtyOnHandReserved,qtyOnOrder,qtyOnOrderReserved)\r\nAS (\r\nSELECT product.id as productId, \r\n       product.Gid as gid,\r\n       SUM(isNull(qtyOnHand,0))\t\t\tAS qtyOnHand, \r\n       SUM(\r\nisNull(qtyOnHandReserved,0))\tAS qtyOnHandReserved,\r\n       SUM(isNull(qtyOnOrder,0))\t\t\tAS qtyOnOrder, \r\n\t\tSUM(isNull(qtyOnOrderReserved,0))\tAS qtyOnOrderReserved\r\nFROM\tdbo.Product \r\nLEFT OUTER JOIN    dbo.productInventoryLog on (Product.id = dbo.productInventoryLog.productId and posted=1)\r\n                GROUP BY Product.id, product.Gid \r\n)\r\nSELECT  Product.id,Product.gid, Product.bin,\r\n        styleNumber, vendorSku,             title, cost, price, pv.name as vendor, \r\n        pd.name as Department, qtyOnHand,qtyOnHandReserved,qtyOnOrder,qtyOnOrderReserved,Active, \r\n\t\tqtyOnHand+qtyOnHandReserved as totalOnHand,\t\t\t\r\n\t\t((qtyOnHand + qtyOnHandReserved) * cost) as qtyTimesCost,\r\n\t\tcase when\t\t\t(qtyOnHand + qtyOnHandReserved) < 0 then 0\r\n\t\telse\t\t\t\t((qtyOnHand + qtyOnHandReserved) * cost) \r\n\t\tEND  as qtyTimesCostIgnoringNegative,\r\n        productType\r\nFROM PRODUCT\r\nLEFT OUTER Join ProductVendor pv on pv.id = product.vendor\r\nLEFT OUTER JOIN ProductDepartment pd on pd.id = product.department\r\nLEFT OUTER JOIN\r\n Inventory i on i.productid = product.id \r\n \r\n\r\n");
        }
    }
}
