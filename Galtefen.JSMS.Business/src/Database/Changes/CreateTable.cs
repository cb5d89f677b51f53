/*
 * Creates the ProductProductLocationLevel table, which pairs a product with a product location and
 * stores minQty and maxQty for that pair. The table has an identity primary key, a version column,
 * and foreign keys to Product and ProductLocation.
 */
namespace Galtefen.JSMS.Business.Database.Changes
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(2011, 12, 17, 9, 28, 1)]
    public class CreateTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            ITransformationProvider provider = base.Database;
            string table = "ProductProductLocationLevel";
            Column[] columns = new Column[] { new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity), new Column("productId", DbType.Int32), new Column("productLocationId", DbType.Int32), new Column("minQty", DbType.Int32), new Column("maxQty", DbType.Int32), new Column("version", DbType.Int32) };
            // The table must exist before the two foreign keys below can refer to its productId
            // and productLocationId columns. No unique key covers the productId and
            // productLocationId pair in this migration.
            provider.AddTable(table, columns);
            base.Database.AddForeignKey("FK_PPLL_ProductId", "ProductProductLocationLevel", "productId", "Product", "id");
            base.Database.AddForeignKey("FK_PPLL_ProductLocationId", "ProductProductLocationLevel", "productLocationId", "ProductLocation", "id");
        }
    }
}
