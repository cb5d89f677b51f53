/*
 * Registers a replication trigger on the RolledUpDailySales table, tagged with the
 * RolledUpDailySales replicated entity type, so changes to its rows are picked up by replication;
 * Down is empty.
 */
using Migrator.Framework;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
    [Migration(2021, 3, 30, 19, 11, 2)]
    public class MarRolledupSalesTriggers : Migration
    {
        public override void Up()
        {
            RepV3MigrationHelper.AddReplicationTrigger(Database, "RolledUpDailySales", ReplicatedEntityType.RolledUpDailySales, true);

        }

        public override void Down()
        {

        }

    }
}
