/*
 * Makes Product a replicated entity by adding Rev, RevTime and gid, assigning a GUID wherever gid
 * is null or empty, and setting revision 1 on rows without one. It then writes one
 * ReplicatedEntityRevisionLog row per product with deleted set to 0.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    [Migration(2018, 4, 19, 9, 11, 00)]
    public class MakeProductsReplicatedEntityAndAddTemplateGuid: Migration
    {
        public override void Up()
        {
            var tableName = "Product";
            int entityType = 5;

            this.Database.AddColumn(tableName, "Rev", DbType.Int32);
            this.Database.AddColumn(tableName, "RevTime", DbType.String, 200);
            this.Database.AddColumn(tableName, "gid", DbType.Guid);

            
            Database.ExecuteNonQuery($@"UPDATE [{tableName}] set Gid = NEWID() where gid is null or gid = '00000000-0000-0000-0000-000000000000'");

            Database.ExecuteNonQuery(@"UPDATE [" + tableName + @"] SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ");

            // The insert reads the gid, rev and revTime set by the two updates above, so it must
            // run after them.
            Database.ExecuteNonQuery($@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, {entityType}, rev,revTime,0 
FROM [{tableName}]");
        }

        public override void Down()
        {
        }
    }
}
