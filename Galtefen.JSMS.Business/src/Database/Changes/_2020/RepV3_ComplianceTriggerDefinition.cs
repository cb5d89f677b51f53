/*
 * Registers the ComplianceTriggerDefinition table for replication under its matching entity type,
 * one second after the ComplianceEvent migration by attribute values.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 11, 16, 59, 0)]
	public class RepV3_ComplianceTriggerDefinition : Migration {
		public override void Up() {
			RepV3MigrationHelper.AddReplicationTrigger(Database, "ComplianceTriggerDefinition", ReplicatedEntityType.ComplianceTriggerDefinition);
		}
		public override void Down() {
		}
	}
}
