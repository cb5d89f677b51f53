/*
 * Up makes the User table replicated in the same steps as MakeGroupAReplicatedEntity. It adds Rev,
 * RevTime and Gid, fills missing Gids with NEWID(), sets revision 1 and a fixed RevTime, and logs
 * every user with entityType 1.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;



namespace Galtefen.JSMS.Business.Database.Changes._2017_04
{
    /// <summary>
    /// This stamp is one minute below MakeGroupAReplicatedEntity's, which orders the user
    /// conversion before the group conversion.
    /// </summary>
    [Migration(2017, 4, 28, 10, 30, 2)]
    public class MakeUserAReplicatedEntity : Migration
    {
        public override void Up()
        {

            Database.AddColumn("User", "Rev", DbType.Int32);
            Database.AddColumn("User", "RevTime", DbType.String, 200);
            Database.AddColumn("User", "Gid", DbType.Guid);

            //then migrate existing data in database

            Database.ExecuteNonQuery("UPDATE [User] set Gid = NEWID() where gid is null");

            // User is bracketed because it is a reserved word. Right after the column is added,
            // the WHERE Rev is NULL filter matches every row.
            Database.ExecuteNonQuery("UPDATE [User] SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ");

            Database.ExecuteNonQuery(@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, 1, rev,revTime,0 
FROM [User]");




        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
