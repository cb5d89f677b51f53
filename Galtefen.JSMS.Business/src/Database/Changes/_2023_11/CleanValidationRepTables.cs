/*
 * Deletes every row from RepV3ValidationJobEntity and then from RepV3ValidationJob, leaving both
 * tables and their columns in place.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2023_11
{
    [Migration(2023, 11, 14,  0, 1, 1)]
    public class CleanValidationRepTables : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery("Delete from RepV3ValidationJobEntity");
            Database.ExecuteNonQuery("Delete from RepV3ValidationJob");
        }
        public override void Down()
        {
           
        }
    }
}
