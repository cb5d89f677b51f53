/*
 * Schema migration that adds one string column, ccpProcessorClientTransactionId, of up to 100
 * characters, to the invoicePayment table.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_10
{
    [Migration(2015, 10, 20, 15, 44, 13)]
    public class PaymentGatewayCTroutD : Migration
    {
        public override void Up()
        {

            Database.AddColumn("invoicePayment", "ccpProcessorClientTransactionId", DbType.String, 100);
        }

        public override void Down()
        {
            
        }
    }
}
