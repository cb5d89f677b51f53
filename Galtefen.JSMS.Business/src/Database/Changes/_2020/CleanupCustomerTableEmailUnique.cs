/*
 * Drops the emailUnique column from Customer if it exists, so Up also succeeds where the column is
 * already gone.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 4, 9, 11, 15, 5)]
    public class CleanupCustomerTableEmailUnique : Migration
    {
        public override void Up()
        {
            if (Database.ColumnExists("Customer", "emailUnique"))
            {
                Database.RemoveColumn("Customer", "emailUnique");
            }

        }

        public override void Down()
        {
        }
    }
}
