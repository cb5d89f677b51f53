/*
 * Registers the ProductInventoryLog table for replication under its own entity type; it adds and
 * removes no columns.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 5, 9, 45, 0)]
	public class RepV3_ProductInventoryLog : Migration{
		public override void Up() {
			RepV3MigrationHelper.AddReplicationTrigger(Database, "ProductInventoryLog", ReplicatedEntityType.ProductInventoryLog);
		}
		public override void Down() {

		}
	}
}
