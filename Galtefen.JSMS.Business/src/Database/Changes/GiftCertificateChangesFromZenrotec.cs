/*
 * Declares a migration whose Up and Down both do nothing, so it only takes up its version number.
 */
namespace Galtefen.JSMS.Business.Database.Changes
{
    using Migrator.Framework;

    [Migration(201112101730L)]
    public class GiftCertificateChangesFromZenrotec : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
        }
    }
}
