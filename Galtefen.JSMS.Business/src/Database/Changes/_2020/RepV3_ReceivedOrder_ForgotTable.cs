/*
 * Adds the child replication trigger for ReceivedOrderLogEntry under ReceivedOrder, which needs
 * the table created by RepV3_ReceivedOrder a day earlier.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 12, 16, 45, 11)]
	public class RepV3_ReceivedOrder_ForgotTable : Migration {
		public override void Down() {
		}

		public override void Up() {
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ReceivedOrderLogEntry", "receivedOrderId", ReplicatedEntityType.ReceivedOrder);
		}
	}
}
