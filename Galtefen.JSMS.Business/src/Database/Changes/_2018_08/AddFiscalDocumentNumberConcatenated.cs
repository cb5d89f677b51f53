/*
 * Adds a FiscalDocumentNumberConcatenated text column to Invoice. No length is given, and existing
 * invoices get no value.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_08
{

    [Migration(2018, 9, 27, 13, 00, 01)]
    public class AddFiscalDocumentNumberConcatenated : Migration
	{
		public override void Up()
        {
            Database.AddColumn("Invoice", "FiscalDocumentNumberConcatenated", DbType.String);
        }

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
