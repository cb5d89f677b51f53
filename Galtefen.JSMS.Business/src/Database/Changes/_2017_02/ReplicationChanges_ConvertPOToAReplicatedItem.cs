/*
 * Up turns PurchaseOrder into a replicated entity. It adds Rev and RevTime columns, gives every
 * existing row revision 1 and a fixed UTC RevTime string, and writes one revision-log entry for
 * each order.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2017_02
{
    [Migration(2017, 2, 21, 19, 44, 1)]
    public class ReplicationChanges_ConvertPOToAReplicatedItem : Migration
    {
        public override void Up()
        {

            Database.AddColumn("PurchaseOrder", "Rev", DbType.Int32);
            Database.AddColumn("PurchaseOrder", "RevTime", DbType.String, 200);


            //then migrate existing data in database
            Database.ExecuteNonQuery("UPDATE PurchaseOrder SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ");

            // This needs ReplicatedEntityRevisionLog, which
            // ReplicationChanges_RemoveOldTablesAndADdNewOnes creates under a lower stamp. Each
            // order is logged with its gid, entityType 2, deleted 0, and the rev and revTime just
            // set by the update above.
            Database.ExecuteNonQuery(@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, 2, rev,revTime,0 
FROM PurchaseOrder");

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
