/*
 * Renames ShopperTrakFiles to the singular ShopperTrakFile, so it needs ShopperTrakFIlesMigration,
 * which creates that table, to have run first.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_12 {
    [Migration(2016, 1, 17, 0, 0,1)]
    public class ShopperTrakFIle2sMigration : Migration {
        public override void Up() {
            Database.RenameTable("ShopperTrakFiles", "ShopperTrakFile");
        }

        public override void Down() {

        }
    }
}
