/*
 * Adds date and type columns to InventoryTask, and count and flag columns to InventoryTaskDetail.
 * InventoryChanges_3 fills the task columns from InventoryRun, and InventoryChanges_5 makes
 * several of them nullable.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_04
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(0x7dd, 4, 10, 14, 0x33, 0)]
    public class InventoryChanges_2 : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddColumn("InventoryTask", "CreatedDate", DbType.DateTime);
            base.Database.AddColumn("InventoryTask", "CompletedDate", DbType.DateTime);
            base.Database.AddColumn("InventoryTask", "Type", DbType.Int32);
            // The detail columns record a count, its time and review flags. Nothing here sets them
            // on existing rows.
            base.Database.AddColumn("InventoryTaskDetail", "QtyCounted", DbType.Int32);
            base.Database.AddColumn("InventoryTaskDetail", "TimeCounted", DbType.DateTime);
            base.Database.AddColumn("InventoryTaskDetail", "FlagAsWrongCount", DbType.Boolean);
            base.Database.AddColumn("InventoryTaskDetail", "NeedsRecount", DbType.Boolean);
            base.Database.AddColumn("InventoryTaskDetail", "QtySystemChangedSinceCreation", DbType.Boolean);
        }
    }
}
