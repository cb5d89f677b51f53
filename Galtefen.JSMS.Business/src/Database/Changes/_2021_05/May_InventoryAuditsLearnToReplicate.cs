using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021_05
{	
	/// <summary>
	/// Adds replication for InventoryAudit as its own entity type.
	/// </summary>
	[Migration(2021,05,19,13,25,01)]
	public class May_InventoryAuditsLearnToReplicate : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			//* Since we now have this new tool that lets us "learn" to replicate old entities, we can now do things like this!
			RepV3MigrationHelper.AddReplicationTrigger(Database, "InventoryAudit", ReplicatedEntityType.InventoryAudit, true);
		}
			
	}
}
