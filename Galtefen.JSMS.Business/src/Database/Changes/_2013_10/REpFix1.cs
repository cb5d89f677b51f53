/*
 * Adds a replicationCache column of type NVARCHAR(MAX) to WEBCATEGORY through a raw ALTER TABLE
 * statement.
 */
using Migrator;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2013_10
{
    [Migration(2013, 11, 01, 10, 14)]
    public class REpFix1 : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery("ALTER TABLE WEBCATEGORY ADD replicationCache NVARCHAR(MAX)");

        }

        public override void Down()
        {

        }
    }
}
