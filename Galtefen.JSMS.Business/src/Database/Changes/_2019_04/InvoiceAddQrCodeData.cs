/*
 * Adds a qrCodeData column to Invoice, a string of up to 600 characters.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_04
{
    [Migration(2019, 5, 28, 14, 47, 7)]
    public class InvoiceAddQrCodeData:Migration
    {
        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("Invoice",new Column("qrCodeData", DbType.String,600));
        }
    }
}
