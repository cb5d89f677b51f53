/*
 * Adds replication triggers, with their sequences, to the Municipalities and
 * AllowedInternationalAddressCombinations tables. Each table is paired with its own
 * ReplicatedEntityType value, so a table added later needs its own call with its own entity type.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using System;

namespace Galtefen.JSMS.Business.Database.Changes._2022_12
{
	/// <summary>
	/// TASK #8481: TOL042
	/// </summary>
	[Migration(2022, 12, 1, 2, 0, 0)]
	public class AddRepV3TriggersForPanamaTables : Migration
	{
        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            // The trigger is added with its sequences for both tables.
            RepV3MigrationHelper.AddReplicationTrigger(Database, "Municipalities", ReplicatedEntityType.Municipality, createSequences: true);
            RepV3MigrationHelper.AddReplicationTrigger(Database, "AllowedInternationalAddressCombinations", ReplicatedEntityType.AllowedInternationalAddressCombination, createSequences: true);
        }
    }
}
