/*
 * Adds two nonclustered indexes, each only if it is missing. The first is on InventoryTaskDetail
 * by product and includes productLocation and TimeCounted, so product lookups can read those
 * columns from the index alone. The second is on ProductImage by product and type.
 */
using DotNetProjects.Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    /// <summary>
    /// This stamp is one second after CreateUniqueIndexOnInventoryTask's, so this step runs after
    /// that one.
    /// </summary>
    [Migration(2018, 5, 16, 20, 54, 20)]
    public class CreateSomeMOreIndexes: Migration
    {
        public override void Up()
        {
            // Each index is created only if absent, so rerunning the script does nothing.
            string script = @"

IF NOT EXISTS (SELECT * FROM SYS.INDEXES where name = 'IX_InventoryTaskDetail_Product' and object_id=OBJECT_ID('dbo.InventoryTaskDetail') )
	CREATE NONCLUSTERED INDEX [IX_InventoryTaskDetail_Product]
	ON [dbo].[InventoryTaskDetail] ([product])
	INCLUDE ([productLocation],[TimeCounted]);

	
IF NOT EXISTS(SELECT * FROM SYS.INDEXES WHERE name = 'IX_ProductImage' and object_id=OBJECT_ID('dbo.ProductImage'))
	create index IX_ProductImage on ProductImage(product,type);
	GO";
            // Both IF blocks come before the single GO, so they are sent together as one batch.
            ScriptHelper.RunScript(this.Database, script);
        }

        /// <summary>
        /// Down is empty, so both indexes stay after a rollback.
        /// </summary>
        public override void Down()
        {
            
        }
    }
}
