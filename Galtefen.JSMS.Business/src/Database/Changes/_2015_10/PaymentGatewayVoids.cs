/*
 * Schema migration that adds columns to invoicePayment for gateway processing and voiding: when a
 * payment was processed, whether and when it was voided, the void code, and the raw void results.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_10
{
    [Migration(2015, 10, 15, 15, 44, 13)]
    public class PaymentGatewayVoids : Migration
    {
        public override void Up()
        {
            Database.AddColumn("invoicePayment", "gatewayProcessDateTime", DbType.DateTime);
            Database.AddColumn("invoicePayment", "gatewayVoided", DbType.Boolean);
            Database.AddColumn("invoicePayment", "gatewayVoidedDateTime", DbType.DateTime);
            Database.AddColumn("invoicePayment", "gatewayVoidedCode", DbType.String, 50);
            // Int32.MaxValue is passed as the length so that the raw results text is not capped at
            // a short fixed size.
            Database.AddColumn("invoicePayment", "gatewayVoidRawResults", DbType.String, Int32.MaxValue);
        }

        public override void Down()
        {
            
        }
    }
}
