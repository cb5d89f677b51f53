/*
 * Makes QtyCounted, TimeCounted, CompletedDate and QtyFound nullable in their tables.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_04
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(0x7dd, 4, 0x17, 14, 12, 0)]
    public class InventoryChanges_5 : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // ChangeColumn takes a full column definition, so each call restates the type together
            // with the Null property.
            base.Database.ChangeColumn("InventoryTaskDetail", new Column("QtyCounted", DbType.Int32, ColumnProperty.Null));
            base.Database.ChangeColumn("InventoryTaskDetail", new Column("TimeCounted", DbType.DateTime, ColumnProperty.Null));
            base.Database.ChangeColumn("InventoryTask", new Column("CompletedDate", DbType.DateTime, ColumnProperty.Null));
            base.Database.ChangeColumn("InventoryTaskDetail", new Column("QtyFound", DbType.Int32, ColumnProperty.Null));
        }
    }
}
