/*
 * Adds integer invoiceId and invoiceClassId columns and a binary receiptPdf column to
 * CharmInvoiceFiscalDocument, with no foreign keys and no copying of existing data.
 */
using System;
using System.Data;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021_05
{
	[Migration(2021,06,23,13,26,02)]
	public class Jun_AddFieldsToFiscalDocAndMigrate : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			Database.AddColumn("CharmInvoiceFiscalDocument", "invoiceId", DbType.Int32);
			Database.AddColumn("CharmInvoiceFiscalDocument", "invoiceClassId", DbType.Int32);
			// Written as raw SQL so the column gets the exact type VARBINARY(MAX).
			Database.ExecuteNonQuery("ALTER TABLE CharmInvoiceFiscalDocument ADD receiptPdf VARBINARY(MAX)");
		}
	}
}
