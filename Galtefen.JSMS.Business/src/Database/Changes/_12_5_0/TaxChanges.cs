/*
 * Holds three migrations that extend tax handling. TaxTable gains Description and Active, then
 * Invoice gains a TaxTableId foreign key to TaxTable and a TaxTableOverride flag. Each class
 * changes only its own table in Up.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._12_5_0
{
    [Migration(2012, 4, 10, 17, 40, 1)]
    public class TaxChanges : Migration
    {
        public override void Up()
        {
            // 120 is passed as the size of the Description string column.
            Database.AddColumn("TaxTable", "Description", DbType.String, 120);
            Database.AddColumn("TaxTable", "Active", DbType.Boolean, true);
        }

        public override void Down()
        {
        }
    }

    [Migration(2012, 4, 12, 16, 33, 0)]
    public class AddTaxTableIdToInvoice : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Invoice", "TaxTableId", DbType.Int32);
            // The key needs the TaxTableId column added just above, so these two calls must keep
            // this order.
            Database.AddForeignKey("FK_INVOICE_TaxTable", "Invoice", "TaxTableId", "TaxTable", "Id");
        }

        public override void Down()
        {
        }
    }

    [Migration(2012, 4, 12, 16, 34, 0)]
    public class AddTaxTableOverrideToInvoice : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Invoice", "TaxTableOverride", DbType.Boolean);
        }

        public override void Down()
        {
        }
    }
     

}
