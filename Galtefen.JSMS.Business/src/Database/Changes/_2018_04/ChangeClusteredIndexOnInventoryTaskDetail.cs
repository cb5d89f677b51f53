/*
 * Moves InventoryTaskDetail's clustered index from its primary key to a unique index on
 * (inventoryTask, id), and keeps id as a primary key, which becomes nonclustered because a
 * clustered index now exists. The foreign key from productInventoryLog blocks dropping the key, so
 * it is dropped first and recreated last. The work runs only while PK_InventoryTaskDetail exists
 * and is still the clustered index, so a second run does nothing.
 */
using System.Linq;
using System.Threading.Tasks;
using DotNetProjects.Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    [Migration(2019, 5, 16, 19, 54, 19)]
    public class ChangeClusteredIndexOnInventoryTaskDetail: Migration
    {
        public override void Up()
        {
            // Adding id to the clustered key keeps it unique when several details share one
            // inventoryTask, and rows of one task sit together in id order.
            string script = @"

 IF EXISTS(select * from information_schema.TABLE_CONSTRAINTS where constraint_name = 'PK_InventoryTaskDetail') 
	IF EXISTS(select * from sys.indexes where object_id = object_id('dbo.inventoryTaskDetail')
		and type_desc = 'CLUSTERED' and name = 'PK_InventoryTaskDetail')
	BEGIN
	-- drop constraint from productinventorylog
		alter table productInventoryLog
		drop constraint fk_productInventoryLog_InventoryTaskDetail;
		 
		-- remove primary key constraint from inventory Task Detail , this will also remove the clustered index
		alter table inventoryTaskDetail
		drop constraint PK_InventoryTaskDetail;
	 
		-- add a new clustered index with inventoryTask as first column
		create unique clustered index CIX_inventoryTaskDetail_inventoryTask_id on inventoryTaskDetail(inventoryTask,id);
	 
		-- add the primary key constraint
		alter table inventoryTaskDetail
		add   constraint pk_inventoryTaskDetail primary key (id);
	 
		-- add the foregin key constraint back to product inventory log
		alter table productInventoryLog
		add constraint fk_productInventoryLog_InventoryTaskDetail FOREIGN KEY (inventoryTaskDetailId) references inventoryTaskDetail(id);
	END
GO
";
            ScriptHelper.RunScript(this.Database, script); 
        }

        public override void Down()
        {
        }
    }
}
