/*
 * Drops the invoice column from CustomerCreditLog. The existence check lets Up run where the
 * column is already gone.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 2, 4, 15, 15, 7)]
    public class CleanupCustomerCreditLog : Migration
    {
        public override void Up()
        {
            if (Database.ColumnExists("CustomerCreditLog", "invoice"))
            {
                Database.RemoveColumn("CustomerCreditLog", "invoice");
            }

        }

        public override void Down()
        {
        }
    }
}
