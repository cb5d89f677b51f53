/*
 * Adds two nullable columns to PurchaseOrder, an integer transmittedQty and an ackTime date-time,
 * so existing orders hold NULL in both.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._12_7_0
{
    [Migration(2012, 9, 14, 11, 7, 0)]
    public class PurchaseOrderEDIChanges : Migration
    {
        public override void Up()
        {
            Database.AddColumn("PurchaseOrder", "transmittedQty", DbType.Int32, ColumnProperty.Null);
            Database.AddColumn("PurchaseOrder", "ackTime", DbType.DateTime, ColumnProperty.Null);

        }

        public override void Down()
        {
        }
    }
}
