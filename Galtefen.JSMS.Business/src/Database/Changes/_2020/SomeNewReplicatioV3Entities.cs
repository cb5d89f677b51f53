/*
 * Registers five more tables for replication, each as a top-level entity with no child tables.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 2, 10, 16, 36, 1)]
	public class SomeNewReplicatioV3Entities : Migration{

		public override void Up() {

			RepV3MigrationHelper.AddReplicationTrigger(Database, "InvoiceClass", ReplicatedEntityType.InvoiceClass);
			RepV3MigrationHelper.AddReplicationTrigger(Database, "InvoiceNumber", ReplicatedEntityType.InvoiceNumber);
			// TaxTable maps to InvoiceTaxTable; TaxTableGetsAGuid, one second earlier by attribute
			// values, gives this table its gid column.
			RepV3MigrationHelper.AddReplicationTrigger(Database, "TaxTable", ReplicatedEntityType.InvoiceTaxTable);
			RepV3MigrationHelper.AddReplicationTrigger(Database, "SystemSetting", ReplicatedEntityType.SystemSetting);
			RepV3MigrationHelper.AddReplicationTrigger(Database, "InvoiceTypeReceiptText", ReplicatedEntityType.InvoiceTypeReceiptText);
		}

		public override void Down() {
			
		}

	}
}
