/*
 * Schema migration that adds a FiscalIdLayaway string column to InvoicePayment; no length is
 * passed, so the framework's default string size applies.
 */
using System;
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2018_09;

namespace Galtefen.JSMS.Business.Database.Changes._2019_09
{
    [Migration(2019, 9, 25, 0, 0, 0)]
    public class AddFiscalIdForLayaway : Migration
    {
        public override void Up()
        {
            Database.AddColumn("InvoicePayment", "FiscalIdLayaway", DbType.String);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
