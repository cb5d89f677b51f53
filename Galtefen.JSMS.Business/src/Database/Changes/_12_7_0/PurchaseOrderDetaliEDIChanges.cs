/*
 * Drops transmittedQty from PurchaseOrder when INFORMATION_SCHEMA.COLUMNS lists it, then adds a
 * nullable integer transmittedQty to PurchaseOrderDetail. The IF EXISTS guard skips the drop on
 * databases without the column, so Up runs either way.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._12_7_0
{
    [Migration(2012, 8, 7, 11, 38, 0)]
    public class PurchaseOrderDetaliEDIChanges : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery(
                @"

            IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS
                WHERE TABLE_NAME = 'PurchaseOrder' AND COLUMN_NAME = 'transmittedQty')
            BEGIN

            ALTER TABLE [dbo].[PurchaseOrder] Drop Column [transmittedQty] 

            END
            ");

            Database.AddColumn("PurchaseOrderDetail", "transmittedQty", DbType.Int32, ColumnProperty.Null);
        }

        public override void Down()
        {
        }
    }
}
