/*
 * Up adds a boolean receiptPrinted column to the invoice table; Down is empty, so rolling back
 * keeps the column.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_10
{
    [Migration(2016, 11, 21, 20, 0, 0)]
    public class AddReceiptPrintedField : Migration
    {
        public override void Up()
        {
            Database.AddColumn("invoice", "receiptPrinted", DbType.Boolean);
        }

        public override void Down()
        {
        }
    }
}
