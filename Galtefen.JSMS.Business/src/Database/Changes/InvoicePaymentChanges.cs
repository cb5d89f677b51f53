/*
 * Adds four nullable string columns of length 200 to invoicePayment for the ccp values: trace
 * code, AVS check code, network id and CVV check code. Existing payment rows get NULL in each of
 * them.
 */
namespace Galtefen.JSMS.Business.Database.Changes
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(2011, 12, 10, 17, 36, 1)]
    public class InvoicePaymentChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddColumn("invoicePayment", "ccpTraceCode", DbType.String, 200, ColumnProperty.Null);
            base.Database.AddColumn("invoicePayment", "ccpAvsCheckCode", DbType.String, 200, ColumnProperty.Null);
            base.Database.AddColumn("invoicePayment", "ccpNetworkId", DbType.String, 200, ColumnProperty.Null);
            base.Database.AddColumn("invoicePayment", "ccpCvvCheckCode", DbType.String, 200, ColumnProperty.Null);
        }
    }
}
