/*
 * Removes TenderType's Rev and RevTime columns and adds a replication trigger that reports changes
 * as the TenderType entity type.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 7, 31, 10, 50, 1)]
    public class RepV3TenderTypeChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.RemoveColumn("TenderType", "Rev");
            Database.RemoveColumn("TenderType", "RevTime");
            RepV3MigrationHelper.AddReplicationTrigger(Database, "TenderType", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.TenderType, true);
        }
    }
}
