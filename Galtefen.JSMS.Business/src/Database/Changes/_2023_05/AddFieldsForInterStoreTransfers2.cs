/*
 * Raw SQL makes ReceivedOrder.productVendorId nullable; ALTER COLUMN must restate the type, so int
 * is repeated to keep it unchanged.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_05
{
    [Migration(2023, 05, 24, 02, 00, 1)]
    public class AddFieldsForInterStoreTransfers2 : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery("Alter Table ReceivedOrder  alter column productVendorId int null");
      
        }

        public override void Down() { }
    }
}
