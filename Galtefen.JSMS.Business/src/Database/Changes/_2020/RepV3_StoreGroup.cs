/*
 * Registers the table named Group for replication under the StoreGroup entity type; the table name
 * and the entity name differ here.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 1, 31, 16, 44, 0)]
	public class RepV3_StoreGroup : Migration{
		public override void Up() {
			RepV3MigrationHelper.AddReplicationTrigger(Database, "Group", ReplicatedEntityType.StoreGroup);
		}
		public override void Down() {
		}
	}
}
