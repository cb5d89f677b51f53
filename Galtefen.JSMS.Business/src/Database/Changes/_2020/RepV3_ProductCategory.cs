/*
 * Registers ProductCategory for replication and then drops its OptimisticLockField and
 * replicatedTime columns. The trigger is added before the columns are removed.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 6, 9, 45, 0)]
	public class RepV3_ProductCategory : Migration{
		public override void Up() {
			RepV3MigrationHelper.AddReplicationTrigger(Database, "ProductCategory", ReplicatedEntityType.ProductCategory);
			Database.RemoveColumn("ProductCategory", "OptimisticLockField");
			Database.RemoveColumn("ProductCategory", "replicatedTime");
		}
		public override void Down() {

		}
	}
}
