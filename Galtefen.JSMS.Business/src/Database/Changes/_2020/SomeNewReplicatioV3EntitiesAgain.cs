/*
 * Registers DatabaseBackupStats for replication, ten minutes after SomeNewReplicatioV3Entities by
 * attribute values.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 2, 10, 16, 46, 1)]
	public class SomeNewReplicatioV3EntitiesAgain : Migration{

		public override void Up() {

			RepV3MigrationHelper.AddReplicationTrigger(Database, "DatabaseBackupStats", ReplicatedEntityType.DatabaseBackupStats);
		}

		public override void Down() {
			
		}

	}
}
