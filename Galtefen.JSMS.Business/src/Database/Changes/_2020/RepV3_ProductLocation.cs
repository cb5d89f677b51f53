/*
 * Registers ProductLocation for replication, then drops five of its columns: OptimisticLockField,
 * parentLocation, REPLICATEDTIME, REv and REvTime.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 11, 16, 44, 0)]
	public class RepV3_ProductLocation : Migration{

		public override void Up() {
			// The trigger is added before the drops, the same order used across these RepV3
			// migrations.
			RepV3MigrationHelper.AddReplicationTrigger(Database, "ProductLocation", ReplicatedEntityType.ProductLocation);
			Database.RemoveColumn("ProductLocation", "OptimisticLockField");
			Database.RemoveColumn("ProductLocation", "parentLocation");
			Database.RemoveColumn("ProductLocation", "REPLICATEDTIME");
			Database.RemoveColumn("ProductLocation", "REv");
			Database.RemoveColumn("ProductLocation", "REvTime");
		}
		public override void Down() {
		}
	}
}
