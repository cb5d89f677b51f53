/*
 * Adds an invoiceId column to InvoicePayment with a foreign key to Invoice.Id.
 * FillNewInvoiceIdFIeld fills it.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(0x7dd, 2, 1, 14, 0x1d, 0)]
    public class InvoicePaymentChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddColumn("InvoicePayment", "invoiceId", DbType.Int32);
            // The key is added after the column it constrains and points at the Invoice primary
            // id.
            base.Database.AddForeignKey("FK_INVOICEPAYMENT_INVOICE", "InvoicePayment", "InvoiceId", "Invoice", "Id");
        }
    }
}
