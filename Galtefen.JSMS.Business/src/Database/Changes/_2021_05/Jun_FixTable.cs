/*
 * Converts CharmInvoiceFiscalDocument's xml column to VARBINARY(MAX). It renames the column, adds
 * a binary column under the old name, copies the data across and drops the renamed original.
 */
using Galtefen.JSMS.Business.Database.Helpers;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021_05
{	
	[Migration(2021,06,23,13,24,04)]
	public class Jun_FixTable : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			// Renaming first frees the name so the new binary column can take it.
			Database.ExecuteNonQuery("EXEC sp_rename 'dbo.CharmInvoiceFiscalDocument.xml','xmlchar'");
			// The column is added in its own call because SQL Server cannot compile an UPDATE that
			// refers to a column added earlier in the same batch.
			Database.ExecuteNonQuery(@"



ALTER TABLE dbo.CharmInvoiceFiscalDocument
ADD XML varbinary(MAX); ");
			// The copy must finish before the DROP. CONVERT keeps each stored character value as
			// its raw bytes.
			Database.ExecuteNonQuery(@"

UPDATE CharmInvoiceFiscalDocument SET XML = CONVERT(VARBINARY(MAX), xmlchar)

ALTER TABLE dbo.CharmInvoiceFiscalDocument
DROP COLUMN xmlChar
");
		}
	}
}
