using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021_09
{	
	/// <summary>
	/// Turns on replication for CustomerList as the CustomerListView entity.
	/// </summary>
	[Migration(2021,10,05,20,11,00)]
	public class CustomerListViewLearnsToReplicate : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			//* Since we now have this new tool that lets us "learn" to replicate old entities, we can now do things like this!
			RepV3MigrationHelper.AddReplicationTrigger(Database, "CustomerList", ReplicatedEntityType.CustomerListView, true);
		}
	}
}
