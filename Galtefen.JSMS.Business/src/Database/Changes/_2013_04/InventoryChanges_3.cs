/*
 * Folds InventoryRun data into InventoryTask, sets each task's status, and then removes the run
 * and sheet keys, columns and tables.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_04
{
    using Migrator.Framework;
    using System;

    [Migration(0x7dd, 4, 11, 10, 0x1f, 0)]
    public class InventoryChanges_3 : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // Created time, completed date, type and vendor are copied from each task's run, and
            // comments is overwritten. The inner join leaves tasks without a run unchanged.
            base.Database.ExecuteNonQuery("\r\n\r\n             UPDATE \r\n InventoryTask\r\n SET \r\n    InventoryTask.CreatedDate = InventoryRun.createdTime,\r\n\tInventoryTask.CompletedDate = InventoryRun.completedDate,\r\n\tInventoryTask.[Type] = InventoryRun.[type], \r\n\tInventoryTask.comments = 'Script Update For Removal of InventoryRun Model',\r\n\tInventoryTask.vendor = InventoryRun.vendor\r\n                FROM InventoryTask\r\n                INNER JOIN InventoryRun\r\n                 ON InventoryTask.inventoryRun = InventoryRun.id\r\n                \r\n                \r\n\r\n    ");
            // This update covers all tasks. LEN of a null completedDate is null, so the test fails
            // and the status is 1. A task with a date gets 4.
            base.Database.ExecuteNonQuery("\r\n\r\n  UPDATE InventoryTask\r\n  SET\r\n InventoryTask.[status] = CASE WHEN LEN(InventoryTask.completedDate) > 0 THEN 4 ELSE 1\r\n END\r\n\r\n");
            // The foreign keys go first, since the referenced columns and tables cannot be dropped
            // while keys point at them.
            base.Database.RemoveForeignKey("InventoryRunDetail", "FK_InventoryRunDetail_InventoryRun");
            base.Database.RemoveForeignKey("InventoryRunDetail", "FK_InventoryRunDetail_Sheet");
            base.Database.RemoveForeignKey("InventoryTask", "FK_InventoryTask_InventoryRun");
            base.Database.RemoveForeignKey("InventoryTask", "FK_InventoryTask_Sheet");
            base.Database.RemoveForeignKey("InventoryTaskSheet", "FK_InventoryTaskSheet_InventoryTask");
            base.Database.RemoveColumn("InventoryTask", "inventoryRun");
            base.Database.RemoveColumn("InventoryTask", "sheet");
            base.Database.RemoveColumn("InventoryTask", "dueDate");
            base.Database.RemoveColumn("InventoryTask", "hasStarted");
            // InventoryRunDetail is dropped before InventoryRun, the table it pointed at.
            base.Database.RemoveTable("InventoryRunDetail");
            base.Database.RemoveTable("InventoryRun");
            base.Database.RemoveTable("InventoryTaskSheet");
        }
    }
}
