using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021_05
{	
	/// <summary>
	/// Its timestamp sorts after Jun_FixTable, so the trigger is added only once the xml column has
	/// become binary.
	/// </summary>
	[Migration(2021,06,23,13,25,03)]
	public class Jun_SomeEntitiesLearnToReplicate2 : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			//* Since we now have this new tool that lets us "learn" to replicate old entities, we can now do things like this!
			RepV3MigrationHelper.AddReplicationTrigger(Database, "CharmInvoiceFiscalDocument", ReplicatedEntityType.CharmInvoiceFiscalDocument, true);
		}
	}
}
