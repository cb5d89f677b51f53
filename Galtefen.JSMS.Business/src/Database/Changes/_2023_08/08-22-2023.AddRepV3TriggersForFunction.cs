/*
 * Up adds a replication trigger for the Function table through RepV3MigrationHelper, passing
 * ReplicatedEntityType.Function and true, and Down is empty, so the trigger stays after a
 * rollback.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2023_08
{
    [Migration(2023, 8, 22, 1, 1, 1)]
    public class AddRepV3TriggersForFunction : global::Migrator.Framework.Migration
    {
        public override void Up()
        {
            JSMS.Business.Database.Changes._2020.RepV3MigrationHelper.AddReplicationTrigger(Database, "Function", ReplicatedEntityType.Function, true);
        }

        public override void Down()
        {
        }
    }
}
