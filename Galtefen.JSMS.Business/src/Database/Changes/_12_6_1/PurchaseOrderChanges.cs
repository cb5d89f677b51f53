/*
 * Inserts one SystemSetting row with setting 'system.formatUSPhone' and value 'true', without
 * checking first whether that setting exists.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_6_1
{
    [Migration(2012, 10, 6, 1, 16, 0)]
    public class PurchaseOrderChanges : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery("INSERT INTO SystemSetting ( [setting], [value] ) values ( 'system.formatUSPhone', 'true') ");
        }

        public override void Down()
        {
        }
    }
}
