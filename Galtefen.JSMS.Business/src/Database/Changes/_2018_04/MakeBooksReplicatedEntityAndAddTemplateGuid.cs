/*
 * Makes Book replicated by adding Rev, RevTime and gid, giving a new GUID to rows whose gid is
 * null or empty, and setting revision 1 where none is set. It then logs one
 * ReplicatedEntityRevisionLog row per book. Sheet and SheetItem gids are filled the same way, and
 * Book gains a masterTemplateGid column.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    [Migration(2018, 4, 10, 9, 11, 00)]
    public class MakeBooksReplicatedEntityAndAddTemplateGuid: Migration
    {
        public override void Up()
        {
            var tableName = "Book";
            int entityType = 20; 

            this.Database.AddColumn(tableName, "Rev", DbType.Int32);
            this.Database.AddColumn(tableName, "RevTime", DbType.String, 200);
            this.Database.AddColumn(tableName, "gid", DbType.Guid);


            // Gids must be filled before the log insert, which copies gid into entityGuid.
            Database.ExecuteNonQuery($@"UPDATE [{tableName}] set Gid = NEWID() where gid is null or gid = '00000000-0000-0000-0000-000000000000'");

            Database.ExecuteNonQuery(@"UPDATE [" + tableName + @"] SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ");

            Database.ExecuteNonQuery($@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, {entityType}, rev,revTime,0 
FROM [{tableName}]");

            // Sheets
            Database.ExecuteNonQuery($@"UPDATE sheet set Gid = NEWID() where gid is null or gid = '00000000-0000-0000-0000-000000000000'");
            Database.AddColumn("Book","masterTemplateGid",DbType.Guid );

            // and sheetitms
            Database.AddColumn("SheetItem",  "gid", DbType.Guid);
            // SheetItem.gid was added just above, so every existing row receives a new GUID here.
            Database.ExecuteNonQuery($@"UPDATE sheetItem set Gid = NEWID() where gid is null or gid = '00000000-0000-0000-0000-000000000000'");

        }

        public override void Down()
        {
        }
    }
}
