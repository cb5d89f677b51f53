/*
 * Makes ReceivedOrder a replicated entity in the same way as InventoryTask. It adds Rev and
 * RevTime, stamps existing orders with revision 1 and a fixed time, and logs one revision row per
 * order.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_1
{
    /// <summary>
    /// Agrega columnas de sync a receivedOrders
    /// </summary>
    [Migration(2018, 2, 15, 17, 41, 00)]
    public class MakeReceivedOrdersReplicatedEntities : Migration
    {
        public override void Up()
        {
            var tableName = "ReceivedOrder";
            var entityTypeConstant = 7;
            Database.AddColumn(tableName, "Rev", DbType.Int32);
            Database.AddColumn(tableName, "RevTime", DbType.String, 200);
            // This runs before the log insert so that every copied revision has a non-null rev and
            // revTime.
            Database.ExecuteNonQuery("UPDATE [" + tableName + "] SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ");
            // Each ReceivedOrder becomes one log row with entityTypeConstant as its entityType and
            // deleted set to 0.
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
