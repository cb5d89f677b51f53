/*
 * Adds a string column tempFiscalDocumentNumber to Invoice, leaving its length to the migrator's
 * default; Down does nothing.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022_04
{
    [Migration(2022, 4, 9, 7, 5, 5)]
    public class TempFiscalDocumentNumber : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("Invoice", "tempFiscalDocumentNumber", DbType.String);
        }
    }
}
