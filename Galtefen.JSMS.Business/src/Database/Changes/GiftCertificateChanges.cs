/*
 * Reworks gift certificate storage: it drops a foreign key and the amount column from
 * GiftCertificate, seeds a system setting, and redefines the current-inventory view.
 */
namespace Galtefen.JSMS.Business.Database.Changes
{
    using Migrator.Framework;

    [Migration(2011, 12, 10, 17, 40, 1)]
    public class GiftCertificateChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.RemoveForeignKey("GiftCertificate", "FK_GiftCertificate_Customer");
            ITransformationProvider provider = base.Database;
            string table = "systemSetting";
            string[] columns = new string[] { "setting", "value" };
            object[] objArray = new object[] { "system.giftCardAutoCreate", "true" };
            // Inserts a single systemSetting row whose value is the string 'true', not a boolean.
            provider.Insert(table, columns, objArray);
            // Any amounts stored in GiftCertificate are lost once this column is dropped.
            base.Database.RemoveColumn("GiftCertificate", "amount");
            // The view sums posted productInventoryLog rows per product and location. It skips
            // rows whose qtyOnHand is zero, even when their other quantities are not. Its id joins
            // the two keys with a dash, so product 12 at location 3 gets '12-3'. WITH
            // SCHEMABINDING blocks changes to the columns it uses while the view exists.
            base.Database.ExecuteNonQuery("ALTER VIEW [dbo].[viewCurrentProductInventory]\r\n                    WITH SCHEMABINDING\r\n                    AS\r\n                    SELECT CAST(productId as Varchar(max)) + '-' + CAST(ProductlocationId AS VARCHAR(MAX)) AS id,\r\n\t                       productID, \r\n\t                       productLocationId,\r\n\t                       SUM(qtyOnHand)\t\t\tAS qtyOnHand, \r\n\t                       SUM(qtyOnHandReserved)\tAS qtyOnHandReserved,\r\n\t                       SUM(qtyOnOrder)\t\t\tAS qtyOnOrder, \r\n\t                       SUM(qtyOnOrderReserved)\tAS qtyOnOrderReserved\r\n                    FROM\tdbo.productInventoryLog\r\n                    WHERE\tposted=1\r\n                    AND ( qtyOnHand > 0 OR qtyOnHand < 0 )\r\n                    GROUP BY productID, productLocationId");
        }
    }
}
