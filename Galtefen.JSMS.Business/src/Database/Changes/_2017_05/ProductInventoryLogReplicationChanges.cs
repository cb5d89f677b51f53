/*
 * Gives ProductInventoryLog the gid, revision number and revision time used for replication. It
 * backfills them, then writes one revision log entry per existing row.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_05
{
    [Migration(2017, 5, 12, 21, 47, 02)]
    public class ProductInventoryLogReplicationChanges : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ProductInventoryLog", "Gid",DbType.Guid);  

            // RevTime is added as text of up to 200 characters, not as a date type.
            Database.AddColumn("ProductInventoryLog", "Rev",DbType.Int32);
            Database.AddColumn("ProductInventoryLog", "RevTime", DbType.String, 200);

            // The second argument is a 2000-second timeout for large tables.
            Database.ExecuteNonQuery(@"UPDATE [ProductInventoryLog] set Gid = NEWID() where Gid is null", 2000);

            // Rows still without a revision get Rev 1 and a fixed RevTime text. The INSERT below
            // copies these values, so it must run after both updates, or it would copy nulls.
            Database.ExecuteNonQuery(@"UPDATE [ProductInventoryLog] SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ", 2000);
 
            // ProductInventoryLog rows go into the revision log under entity type 10.
            Database.ExecuteNonQuery(@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, 10, rev,revTime,0 
FROM [ProductInventoryLog]", 2000);
        }

        public override void Down()
        {
        }
    }
}
