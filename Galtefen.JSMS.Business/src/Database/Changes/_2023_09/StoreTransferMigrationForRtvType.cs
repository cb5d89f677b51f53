/*
 * Sets status to 7 on every submitted ReceivedOrder row of type 2. It needs the Status column that
 * StoreTransferChanges adds.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_09
{
    [Migration(2023, 10, 23, 0, 1, 1)]
    public class StoreTransferMigrationForRtvType : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery("Update ReceivedOrder SET status = 7 where type = 2 and isSubmitted = 1");
           
        }

        public override void Down()
        {
           
        }
    }
}
