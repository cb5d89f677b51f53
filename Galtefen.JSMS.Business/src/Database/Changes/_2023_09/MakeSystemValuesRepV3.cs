/*
 * Puts the SystemValue table under replication and makes its key column unique; both steps need
 * the table that AddSystemValues creates.
 */
using System;
using Migrator.Framework;
using  Galtefen.JSMS.Business.Database.Changes._2020;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2023_09
{
    [Migration(2023, 9, 18, 15, 30, 11)]
    public class MakeSystemValuesRepV3 : Migration
    {
        public override void Up()
        {
            RepV3MigrationHelper.AddReplicationTrigger(Database, "SystemValue", ReplicatedEntityType.SystemValue, true);
            // Adding UQ_key fails if SystemValue already holds two rows with the same key.
            Database.AddUniqueConstraint("UQ_key", "SystemValue", "key");
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
