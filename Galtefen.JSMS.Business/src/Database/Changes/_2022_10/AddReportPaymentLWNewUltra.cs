/*
 * Schema migration that adds one boolean column, IsReportedToUltraAsLW, to InvoicePayment, beside
 * the IsReportedToMallAsLW flag added by AddSAPDataForLayaway.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022_10
{
    [Migration(2022, 10, 26, 1, 0, 0)]
    public class AddReportPaymentLWNewUltra : Migration
    {
        public override void Up()
        {
            Database.AddColumn("InvoicePayment", "IsReportedToUltraAsLW", DbType.Boolean);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
