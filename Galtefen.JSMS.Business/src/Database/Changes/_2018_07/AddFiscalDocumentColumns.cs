/*
 * Adds three columns to Invoice to record fiscal document generation: a boolean flag, a document
 * number of up to 400 characters, and the date it was generated.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{
    [Migration(2018, 8, 7, 16, 01, 00)]
    public class AddFiscalDocumentColumns : Migration
    {
        public override void Up()
        {
            // Existing invoices get no value for any of the three columns.
            Database.AddColumn("invoice", "fiscalDocumentGenerated", DbType.Boolean);
            Database.AddColumn("invoice", "fiscalDocumentNumber", DbType.String, 400);
            Database.AddColumn("invoice", "fiscalDocumentGenerationDate", DbType.DateTime);

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
