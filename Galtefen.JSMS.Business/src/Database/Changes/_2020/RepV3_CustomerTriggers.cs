/*
 * Registers five customer-owned child tables for replication under the Customer entity type; this
 * migration adds no top-level trigger for Customer itself.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 2, 4, 9,45, 0)]
	public class RepV3_CustomerTriggers : Migration {
		public override void Up() {
			// The link column differs from table to table (customer, mainCustomer, customerId), so
			// each call must name the column that table actually has.
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "CustomerAddress", "customer", ReplicatedEntityType.Customer);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "CustomerMilestone", "mainCustomer", ReplicatedEntityType.Customer);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "CustomerPhoneNumber", "customer", ReplicatedEntityType.Customer);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "CustomerWishlistItem", "customer", ReplicatedEntityType.Customer);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "CustomerCreditLog", "customerId", ReplicatedEntityType.Customer);
		}
		public override void Down() {
		}
	}
}
