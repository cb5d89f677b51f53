/*
 * Adds credit-applied, approval code and approval message columns to InvoiceDetail, then marks
 * existing gift-certificate lines as already credited with the approval code 'Legacy'.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2014_01
{
    [Migration(2014, 1, 29, 9, 2, 0)]
    public class GiftCertificateInfoChanges : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("InvoiceDetail", "giftCertificateCreditApplied", DbType.Boolean);
            this.Database.AddColumn("InvoiceDetail", "giftCertificateCreditApprovalCode", DbType.String, 500);
            this.Database.AddColumn("InvoiceDetail", "giftCertificateCreditApprovalMessage", DbType.String, 500);
            // Lines without a giftCertificateId keep no value in all three new columns, and even
            // certificate lines keep an empty approval message because only the flag and code are
            // backfilled.
            this.Database.ExecuteNonQuery("update invoiceDetail set giftCertificateCreditApplied = 1 where giftCertificateId is not null ");
            this.Database.ExecuteNonQuery("update invoiceDetail set giftCertificateCreditApprovalCode = 'Legacy' where giftCertificateId is not null ");
        }

        public override void Down()
        {
        }

    }

}
