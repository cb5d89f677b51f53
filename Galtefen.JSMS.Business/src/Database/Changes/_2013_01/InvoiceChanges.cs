/*
 * Adds back-order, invoiced and shipped quantity columns to invoice and order lines. OrderDetail
 * must already exist, so this must run after OrderDetailChanges.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2013_01
{
    [Migration(2013, 1, 17, 9, 41)]
    public class InvoiceChanges : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("InvoiceDetail", "QtyBackOrdered", DbType.Int32);

            this.Database.AddColumn("OrderDetail", "QtyInvoiced", DbType.Int32);
            this.Database.AddColumn("OrderDetail", "QtyShipped", DbType.Int32);
        }

        public override void Down()
        {
        }
    }
}
