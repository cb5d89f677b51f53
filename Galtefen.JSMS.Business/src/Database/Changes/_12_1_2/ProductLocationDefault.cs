/*
 * Creates ProductLocationDefault, which ties a ProductLocation to an integer default-location type
 * and optionally a ProductVendor, then adds a foreign key for each of those two references.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._12_1_2
{
    [Migration(2012, 2, 7, 10, 35, 0)]
    public class ProductLocationDefault : Migration
    {
        public override void Up()
        {
            Database.AddTable("ProductLocationDefault",
                              new Column("id", DbType.Int32, ColumnProperty.PrimaryKey | ColumnProperty.Identity),
                              new Column("ProductLocationId", DbType.Int32, ColumnProperty.NotNull),
                              new Column("DefaultLocationType", DbType.Int32, ColumnProperty.NotNull),
                              new Column("ProductVendorId", DbType.Int32),
                              new Column("version", DbType.Int32)
                             );

            // The keys are added after AddTable because the constraints need the new table, and
            // ProductLocation and ProductVendor must already exist.
            Database.AddForeignKey( "FK_ProductLocationDefault_ProductLocation" , "ProductLocationDefault" , "ProductLocationId" , "ProductLocation" , "id" );
            // ProductVendorId is nullable, so a row may have no vendor; when set, it must match an
            // existing ProductVendor.id.
            Database.AddForeignKey( "FK_ProductLocationDefault_ProductVendor" , "ProductLocationDefault" , "ProductVendorId" , "ProductVendor" , "id" );
        }

        public override void Down()
        {
        }
    }
}
