/*
 * Registers replication triggers for Invoice and for its InvoiceDetail, InvoicePayment and
 * InvoiceLog child tables, all tagged with the Invoice entity type. By its version stamp, it runs
 * one step after Feb_AddRevToInvoice.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
	[Migration(2021, 2, 10, 01, 01, 02)]
	public class Feb_InvoiceBeginsToReplicate : Migration
	{
		public override void Up()
		{
			RepV3MigrationHelper.AddReplicationTrigger(Database, "Invoice", ReplicatedEntityType.Invoice, false);
			// Each child table passes invoiceId, its link to the parent row, together with the
			// parent's Invoice entity type rather than a type of its own.
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "InvoiceDetail", "invoiceId", ReplicatedEntityType.Invoice);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "InvoicePayment", "invoiceId", ReplicatedEntityType.Invoice);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "InvoiceLog", "invoiceId", ReplicatedEntityType.Invoice);
		}

		public override void Down()
		{
		}
	}
}
