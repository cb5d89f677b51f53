/*
 * Adds transaction code and remaining balance columns to both InvoicePayment and InvoiceDetail,
 * following the payment and credit approval naming already used on each table.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2014_01
{
    [Migration(2014, 1, 29, 9, 6, 0)]
    public class GiftCertificatePaymentChanges3 : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("InvoicePayment", "giftCertificatePaymentTransactionCode", DbType.String, 200);
            // Remaining balance is stored as a 200-character string rather than a number, so any
            // arithmetic on it needs a conversion first.
            this.Database.AddColumn("InvoicePayment", "giftCertificatePaymentRemainingBalance", DbType.String, 200);
            
            this.Database.AddColumn("InvoiceDetail", "giftCertificateCreditApprovalTransactionCode", DbType.String, 200);
            this.Database.AddColumn("InvoiceDetail", "giftCertificateCreditApprovalRemainingBalance", DbType.String, 200);

        }

        public override void Down()
        {
        }

    }

}
