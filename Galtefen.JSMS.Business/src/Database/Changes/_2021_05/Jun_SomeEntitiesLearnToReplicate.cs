/*
 * Registers replication triggers for Currency, ForeignCurrencyPaymentExchangeRate and
 * ForeignCurrencyPaymentExchangeRateHistory. Each table gets its own entity type, and each passes
 * true as the last flag.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021_05
{	
	[Migration(2021,06,23,13,25,01)]
	public class Jun_SomeEntitiesLearnToReplicate : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			// Invoice's trigger passes false for this last flag, while every table in this
			// migration passes true.
			RepV3MigrationHelper.AddReplicationTrigger(Database, "Currency", ReplicatedEntityType.Currency, true);
			
			RepV3MigrationHelper.AddReplicationTrigger(Database, "ForeignCurrencyPaymentExchangeRate", ReplicatedEntityType.ForeignCurrencyPaymentExchangeRate, true);

			RepV3MigrationHelper.AddReplicationTrigger(Database, "ForeignCurrencyPaymentExchangeRateHistory", ReplicatedEntityType.ForeignCurrencyPaymentExchangeRateHistory, true);
		}
	}
}
