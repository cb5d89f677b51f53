/*
 * Links invoice payments to gift certificates by adding an integer giftCertificateId column to
 * invoicePayment, with a foreign key from it to giftCertificate.id.
 */
namespace Galtefen.JSMS.Business.Database.Changes
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(2011, 12, 10, 17, 47, 0)]
    public class AddGIftCertToInvoicePayment : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddColumn("invoicePayment", "giftCertificateId", DbType.Int32);
            // This has to follow AddColumn because the key refers to the new column.
            base.Database.AddForeignKey("FK_PAYMENT_GIFTCERT", "invoicePayment", "giftCertificateId", "giftCertificate", "id");
        }
    }
}
