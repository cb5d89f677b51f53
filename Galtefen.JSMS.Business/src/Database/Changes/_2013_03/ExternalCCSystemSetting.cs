/*
 * Inserts one SystemSetting row named system.external.creditcard with the text value 'false'.
 */
using Migrator;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2013_03
{
    [Migration(2013, 03, 19, 03, 18)]
    public class ExternalCCSystemSetting : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery(@"
                INSERT INTO SystemSetting ( setting, value ) VALUES ( 'system.external.creditcard', 'false' )
            ");
        }

        public override void Down()
        {
        }
    }
}
