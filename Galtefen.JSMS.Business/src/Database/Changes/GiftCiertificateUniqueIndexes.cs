/*
 * Adds uniqueness rules for gift certificates. Each serialNumber may appear only once. In
 * giftCertificateLog, each non-null invoicePaymentId and each non-null invoiceDetailId may appear
 * only once.
 */
namespace Galtefen.JSMS.Business.Database.Changes
{
    using Migrator.Framework;

    [Migration(2011, 12, 12, 18, 31, 99)]
    public class GiftCiertificateUniqueIndexes : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddUniqueConstraint("UQ_GIFTCERTIFICATE_SERIAL", "giftCertificate", new string[] { "serialNumber" });
            // The WHERE clause makes this a filtered index, so any number of log rows may leave
            // invoicePaymentId null. A plain unique constraint in SQL Server would allow only one
            // null.
            base.Database.ExecuteNonQuery("\r\n            create unique nonclustered index IX_GIFTCERTIFICATELOG_PAYMENTID on dbo.giftcertificatelog(invoicePaymentId)\r\n            where invoicePaymentId is not null");
            base.Database.ExecuteNonQuery("\r\n            create unique nonclustered index IX_GIFTCERTIFICATELOG_DETAILID on dbo.giftCertificateLog(invoiceDetailId)\r\n            where invoiceDetailId is not null");
        }
    }
}
