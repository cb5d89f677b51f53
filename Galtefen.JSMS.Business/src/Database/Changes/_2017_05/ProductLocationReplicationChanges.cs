/*
 * Turns ProductLocation into a replicated entity by adding Rev and RevTime columns, giving a new
 * GUID to each row whose gid is null, and stamping revision 1 on rows without one. It then writes
 * every row into ReplicatedEntityRevisionLog.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_05
{
    [Migration(2017, 5, 11, 21, 47, 02)]
    public class ProductLocationReplicationChanges : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ProductLocation", "Rev",DbType.Int32);
            Database.AddColumn("ProductLocation", "RevTime", DbType.String, 200);

            // Gids must be filled before the log insert below, because each log row takes its
            // entityGuid from gid.
            Database.ExecuteNonQuery(@"UPDATE [ProductLocation] set Gid = NEWID() where gid is null");

            Database.ExecuteNonQuery(@"UPDATE [ProductLocation] SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ");
 
            Database.ExecuteNonQuery(@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, 9, rev,revTime,0 
FROM [ProductLocation]");
        }

        public override void Down()
        {
        }
    }
}
