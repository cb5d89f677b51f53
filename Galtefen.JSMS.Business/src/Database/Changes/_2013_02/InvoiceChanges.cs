/*
 * Adds a boolean isShipping column to Invoice.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(0x7dd, 2, 1, 14, 4, 0)]
    public class InvoiceChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // The false argument is given to the column as its default value.
            base.Database.AddColumn("Invoice", "isShipping", DbType.Boolean, false);
        }
    }
}
