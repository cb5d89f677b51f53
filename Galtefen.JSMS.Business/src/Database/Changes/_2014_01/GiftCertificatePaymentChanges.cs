/*
 * Adds text columns to InvoicePayment for a gift certificate PIN and for an approval code and
 * message, sized 100, 500 and 500 characters, with no backfill for existing payments.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2014_01
{
    [Migration(2014, 1, 29, 9, 3, 0)]
    public class GiftCertificatePaymentChanges : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("InvoicePayment", "giftCertificatePIN", DbType.String, 100);
            this.Database.AddColumn("InvoicePayment", "giftCertificatePaymentApprovalCode", DbType.String,500);
            this.Database.AddColumn("InvoicePayment", "giftCertificatePaymentApprovalMessage", DbType.String, 500);

        }

        public override void Down()
        {
        }

    }

}
