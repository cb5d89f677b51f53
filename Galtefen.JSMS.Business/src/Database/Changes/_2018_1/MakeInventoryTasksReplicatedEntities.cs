/*
 * Makes InventoryTask a replicated entity. It adds Rev and RevTime columns, gives every existing
 * task revision 1 with a fixed revision time, and then writes one ReplicatedEntityRevisionLog row
 * per task, marked as not deleted.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_1
{
    /// <summary>
    /// Agrega columnas de sync a inventoryTask
    /// </summary>
    [Migration(2018, 2, 15, 17, 42, 00)]
    public class MakeInventoryTasksReplicatedEntities : Migration
    {
        public override void Up()
        {
            var tableName = "InventoryTask";
            var entityTypeConstant = 11;
            Database.AddColumn(tableName, "Rev", DbType.Int32);
            Database.AddColumn(tableName, "RevTime", DbType.String, 200);
            // Existing rows are stamped before the log insert so that the rows copied into the log
            // carry a non-null rev and revTime.
            Database.ExecuteNonQuery("UPDATE [" + tableName + "] SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ");
            // Every InventoryTask row is copied, with entityTypeConstant written as its
            // entityType. If a task already has a log row, it gets a second one.
            Database.ExecuteNonQuery(String.Format(@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, {0}, rev,revTime,0 
FROM [{1}]", entityTypeConstant, tableName));
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
