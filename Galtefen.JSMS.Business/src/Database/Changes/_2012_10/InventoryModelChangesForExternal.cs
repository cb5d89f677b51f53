/*
 * Creates a table of external locations, each tied to a store by a required storeGid, and a table
 * of per-product quantities at those locations. Both tables are created before the foreign keys,
 * which link each inventory row to its external location and to a product.
 */
using System;
using Migrator.Framework;
using System.Data;
namespace Galtefen.JSMS.Business.Database.Changes._2012_10
{
    [Migration(2012, 10, 16, 18, 1, 11)]
    public class InventoryMOdelChangesFOrExternal : Migration
    {
        public override void Up()
        {

            // externalLocationType is NOT NULL with default 1, so an insert that omits it gets
            // type 1.
            this.Database.AddTable("ProductExternalLocation", new IDbField[]
            {
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("externalLocationType", DbType.Int32, ColumnProperty.NotNull, 1),
                new Column("storeGid", DbType.Guid, ColumnProperty.NotNull),
                new Column("storeName", DbType.String, ColumnProperty.Null),
                new Column("version", DbType.Int32)
            }
            );

            // qtyOnHand and timeStamp are nullable, so a row can exist for a product and location
            // before any quantity is recorded.
            this.Database.AddTable("ProductExternalLocationInventory", new IDbField[]
            {
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("productId", DbType.Int32, ColumnProperty.NotNull),
                new Column("productExternalLocationId", DbType.Int32, ColumnProperty.NotNull),
                new Column("qtyOnHand", DbType.Int32, ColumnProperty.Null),
                new Column("timeStamp", DbType.DateTime, ColumnProperty.Null),
                new Column("version", DbType.Int32)
            }
          );


            this.Database.AddForeignKey("FK_PELI_PEL", "ProductExternalLocationInventory", "productExternalLocationId", "ProductExternalLocation", "id");
            this.Database.AddForeignKey("FK_PELI_PEL", "ProductExternalLocationInventory", "productId", "product", "id");

        }

        public override void Down()
        {
        }
    }
}
