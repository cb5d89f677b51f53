/*
 * Adds a nullable NVARCHAR(max) column, fiscalDocumentBarCodeData, to Invoice; existing invoices
 * get NULL.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 8, 12, 13, 23, 0)]
    public class AddFiscalDocumentBarCodeData : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.ExecuteNonQuery(@"ALTER TABLE Invoice ADD fiscalDocumentBarCodeData NVARCHAR(max)");
        }
    }
}
