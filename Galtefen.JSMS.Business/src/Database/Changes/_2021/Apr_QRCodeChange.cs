/*
 * Widens the invoice table's qrCodeData column to nvarchar(MAX) by running a one-statement script
 * through ScriptHelper when the migration is applied.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
	[Migration(2021, 04, 21, 01, 01, 01)]
	public class Apr_QRCodeChange : Migration
	{
		/// <summary>
		/// Down is empty, so rolling this migration back leaves qrCodeData as nvarchar(MAX).
		/// </summary>
		public override void Down()
		{
		}

		public override void Up()
		{
			// Widening to nvarchar(MAX) keeps the QR data already stored.
			var sql = @"
ALTER TABLE dbo.invoice ALTER COLUMN qrCodeData nvarchar(MAX) ;  
GO
";
			ScriptHelper.RunScript(Database, sql);
		}
	}
}
