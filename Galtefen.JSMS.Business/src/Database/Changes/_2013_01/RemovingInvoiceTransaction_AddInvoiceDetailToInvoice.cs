/*
 * Lets invoice lines point at their invoice directly: adds invoiceId to InvoiceDetail and copies
 * it from each line's invoice transaction.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2013_01
{
    [Migration(2013, 1, 15, 11, 52)]
    public class RemovingInvoiceTransaction_AddInvoiceDetailToInvoice : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("InvoiceDetail", "invoiceId", DbType.Int32);
            this.Database.ExecuteNonQuery(@"
                        update invoiceDetail
                        set    invoiceId = invoiceTransaction.invoiceId
                        from   invoiceDetail
                        join   invoiceTransaction on invoiceDetail.invoicetransactionId = invoiceTransaction.Id
                        ");

            // The key is added after the backfill, so each copied value must match an Invoice id.
            // Lines with no matching transaction are left untouched by the update.
            this.Database.AddForeignKey("FK_InvoiceInvoiceDetail", "InvoiceDetail", "InvoiceId", "Invoice", "Id");
        }

        public override void Down()
        {
        }
    }
}
