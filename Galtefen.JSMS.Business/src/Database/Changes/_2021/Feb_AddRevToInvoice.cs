/*
 * Gives Invoice a rowversion column, which SQL Server changes on every row update, plus a computed
 * text copy of it.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
	[Migration(2021, 2, 10, 01, 01, 01)]
	public class Feb_AddRevToInvoice : Migration
	{
        public override void Down()
        {
        }

        public override void Up()
        {
			Database.ExecuteNonQuery("ALTER TABLE [Invoice] ADD rv ROWVERSION");
			// rev is computed from rv, so rv must be added first. Style 2 renders the 8 bytes as
			// 16 hex digits with no 0x prefix.
			Database.ExecuteNonQuery("ALTER TABLE [Invoice] ADD rev AS CONVERT(NVARCHAR(MAX), CONVERT(BINARY(8), rv),2)");
		}
	}
}
