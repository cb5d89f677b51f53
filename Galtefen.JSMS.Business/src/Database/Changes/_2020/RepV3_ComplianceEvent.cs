/*
 * Registers ComplianceEvent for replication through the shared helper, and registers
 * ComplianceEventLog as a child table of the same entity type through its complianceEventId
 * column.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 11, 16, 58, 0)]
	public class RepV3_ComplianceEvent : Migration {
		public override void Up() {
			RepV3MigrationHelper.AddReplicationTrigger(Database, "ComplianceEvent", ReplicatedEntityType.ComplianceEvent);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ComplianceEventLog", "complianceEventId", ReplicatedEntityType.ComplianceEvent);
		}

		public override void Down() {
		}
	}
}
