/*
 * Adds a unique index on InventoryTask.gid unless an index named UQ_InventoryTaskDetail already
 * exists on that table.
 */
using System;
using System.Linq;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    [Migration(2018, 5, 16, 20, 54, 19)]
    public class CreateUniqueIndexOnInventoryTask: Migration
    {
        public override void Up()
        {
            // Exceptions are caught and discarded, so a failed create, for example over duplicate
            // gids, lets the migration complete without the index.
            try
            {
                this.Database.ExecuteNonQuery(@"
		IF NOT EXISTS(select * from sys.indexes where object_id = object_id('dbo.inventoryTask') and name = 'UQ_InventoryTaskDetail')
			CREATE UNIQUE INDEX UQ_InventoryTaskDetail on InventoryTask(gid)");
            }
            catch (Exception ex)
            {

            }
        }

        public override void Down()
        {
        }
    }
}
