/*
 * Registers InventoryTask and its InventoryTaskDetail child rows for replication, then drops the
 * Rev and REvTime columns from InventoryTask.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 6, 19, 16, 45, 1)]
	public class RepV3_InventoryTask : Migration {
		public override void Up() {
			RepV3MigrationHelper.AddReplicationTrigger(Database, "InventoryTask", ReplicatedEntityType.InventoryTask);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "InventoryTaskDetail", "inventoryTask", ReplicatedEntityType.InventoryTask);
			// The column drops come after the triggers and, unlike the cleanup migrations, are not
			// guarded by ColumnExists.
			Database.RemoveColumn("InventoryTask", "Rev");
			Database.RemoveColumn("InventoryTask", "REvTime");
		}
		public override void Down() {
		}
	}
}
