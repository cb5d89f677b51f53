/*
 * Schema migration that adds a FiscalIdLayawayGenDate date-time column to InvoicePayment, next to
 * the FiscalIdLayaway value added by AddFiscalIdForLayaway.
 */
using System;
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2018_09;

namespace Galtefen.JSMS.Business.Database.Changes._2019_09
{
    [Migration(2019, 9, 26, 0, 0, 0)]
    public class AddFiscalIdGenDateForLayaway : Migration
    {
        public override void Up()
        {
            Database.AddColumn("InvoicePayment", "FiscalIdLayawayGenDate", DbType.DateTime);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
