/*
 * Adds an ackFile varbinary(max) column to PurchaseOrder by raw T-SQL, giving the SQL Server type
 * directly instead of a DbType.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_5_1_1
{
    [Migration(2012, 9, 21, 9, 32, 0)]
    public class EDIACKFileChanges : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery("ALTER Table PurchaseOrder ADD ackFile varbinary(max)");
        }

        public override void Down()
        {
        }
    }
}
