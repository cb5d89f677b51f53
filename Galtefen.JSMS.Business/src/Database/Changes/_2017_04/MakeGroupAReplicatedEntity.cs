/*
 * Up makes the Group table replicated. It adds Rev, RevTime and Gid, gives a new Gid to each row
 * without one, sets revision 1 and a fixed RevTime, and logs every group with entityType 8.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;



namespace Galtefen.JSMS.Business.Database.Changes._2017_04
{
    [Migration(2017, 4, 28, 10, 31, 2)]
    public class MakeGroupAReplicatedEntity : Migration
    {
        public override void Up()
        {

            Database.AddColumn("Group", "Rev", DbType.Int32);
            Database.AddColumn("Group", "RevTime", DbType.String, 200);
            Database.AddColumn("Group", "Gid", DbType.Guid);

            //then migrate existing data in database

            Database.ExecuteNonQuery("UPDATE [Group] set Gid = NEWID() where gid is null");

            // This runs after Gid is filled, and the log insert below runs last, so each log row
            // copies a non-null gid. Group is bracketed because it is a reserved word in T-SQL.
            Database.ExecuteNonQuery("UPDATE [Group] SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ");

            Database.ExecuteNonQuery(@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, 8, rev,revTime,0 
FROM [Group]");




        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
