/*
 * Declares a Migrator framework migration whose Up and Down steps both leave the database
 * unchanged.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    [Migration(2019, 09, 18, 14, 47)]
    public class AddStorePerformanceStoreProcForGoals : Migration
    {
        public override void Up()
        {
        }

        public override void Down()
        {
        }
    }
}
