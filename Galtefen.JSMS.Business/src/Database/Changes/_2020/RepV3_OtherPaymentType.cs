/*
 * Registers OtherPaymentType for replication through the shared helper, then removes its REv and
 * REvTime columns from the table.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 11, 16, 58, 1)]
	public class RepV3_OtherPaymentType : Migration{
		public override void Up() {
			RepV3MigrationHelper.AddReplicationTrigger(Database, "OtherPaymentType", ReplicatedEntityType.OtherPaymentType);
			Database.RemoveColumn("OtherPaymentType", "REv");
			Database.RemoveColumn("OtherPaymentType", "REvTime");
		}
		public override void Down() {

		}
	}
}
