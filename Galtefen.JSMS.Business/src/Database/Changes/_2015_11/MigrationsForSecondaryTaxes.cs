/*
 * Schema migration that adds decimal columns for a second tax: a per-line amount on InvoiceDetail,
 * a total on Invoice and a rate on TaxTable.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_11
{
    [Migration(2015, 11, 10, 10, 10, 10)]
    public class MigrationsForSecondaryTaxes : Migration
    {
        public override void Up()
        {
            Database.AddColumn("InvoiceDetail", "SecondaryTaxAmount", DbType.Decimal);
            Database.AddColumn("Invoice", "SecondaryTaxTotal", DbType.Decimal);
            Database.AddColumn("TaxTable", "SecondaryTaxRate", DbType.Decimal);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
