/*
 * Adds returnsMustUseClass_id to InvoiceClass, referencing another InvoiceClass row.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2019_04
{
    [Migration(2019, 6, 1, 14, 47, 7)]
    public class InvoiceClassReturns:Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("InvoiceClass", new Column("returnsMustUseClass_id", DbType.Int32));
            // The key is self-referencing, so each value must be the id of an existing
            // InvoiceClass row. The column must be added before this key.
            Database.AddForeignKey("FK_InvoiceCLassReturnsMustUse","InvoiceClass", "returnsMustUseClass_id", "invoiceClass","id");

        }
    }

}
