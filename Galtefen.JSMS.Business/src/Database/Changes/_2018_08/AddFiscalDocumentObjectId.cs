/*
 * Adds a FiscalDocumentObjectId text column to Invoice. The default length applies, and nothing
 * fills it in.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_08
{

    [Migration(2018, 09, 24, 11, 21, 01)]
    public class AddFiscalDocumentObjectId : Migration
	{
		public override void Up()
        {
            Database.AddColumn("Invoice", "FiscalDocumentObjectId", DbType.String);
        }

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
