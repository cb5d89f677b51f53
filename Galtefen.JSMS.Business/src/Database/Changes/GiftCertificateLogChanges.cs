/*
 * Extends giftCertificateLog with an integer logEntryType and an integer invoicePaymentId. The
 * invoicePaymentId column references invoicePayment.id, so a log entry can point at its payment.
 */
namespace Galtefen.JSMS.Business.Database.Changes
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(2011, 12, 10, 17, 48, 0)]
    public class GiftCertificateLogChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddColumn("giftCertificateLog", "logEntryType", DbType.Int32);
            base.Database.AddColumn("giftCertificateLog", "invoicePaymentId", DbType.Int32);
            base.Database.AddForeignKey("FK_LOG_PAYMENT", "giftCertificateLog", "invoicePaymentId", "invoicePayment", "id");
        }
    }
}
