/*
 * Sets batchPullPriority to 10 on every ProductLocation row, as the UPDATE has no WHERE clause.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_1_0
{
    [Migration(2012, 1, 4, 10, 10, 12)]
    public class SetDefaults : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery( "UPDATE PRODUCTLOCATION SET batchPullPriority = 10" );
        }

        public override void Down()
        {
        }
    }
}
