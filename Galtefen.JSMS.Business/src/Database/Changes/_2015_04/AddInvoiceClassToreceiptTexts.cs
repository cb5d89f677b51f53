/*
 * Adds InvoiceTypeReceiptText.invoiceClassId with the foreign key FK_InvoiceTypeReceiptTextClass
 * to InvoiceClass.id. This relies on the InvoiceClass table that InvoiceClassTables creates.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 04, 9, 13, 59, 0)]
    public class AddInvoiceClassToreceiptTexts : Migration
    {
        public override void Up()
        {
            Database.AddColumn("InvoiceTypeReceiptText","invoiceClassId", DbType.Int32);
            Database.AddForeignKey("FK_InvoiceTypeReceiptTextClass", "InvoiceTypeReceiptText", "invoiceClassId", "InvoiceClass", "id");
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
