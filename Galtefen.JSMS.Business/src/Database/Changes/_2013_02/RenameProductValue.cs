/*
 * Renames the link table to ProductClassificationValue, the name the view and procedures here
 * query.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;

    [Migration(0x7dd, 2, 4, 0x12, 0x2b, 0)]
    public class RenameProductValue : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.RenameTable("ProductProductClassificationOption", "ProductClassificationValue");
        }
    }
}
