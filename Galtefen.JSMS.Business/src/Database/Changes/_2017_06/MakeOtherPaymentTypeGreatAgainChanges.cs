/*
 * Adds a gid and revision columns to OtherPaymentType. It fills them for existing rows, then logs
 * each row as a revision under entity type 14, as the replication migrations for other tables do.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_06
{
    [Migration(2017, 6, 26, 21, 27, 00)]
    public class MakeOtherPaymentTypeGreatAgainChanges: Migration
    {
        public override void Up()
        {
            // Every statement below takes the table name from this variable, by interpolation or
            // concatenation.
            var tableName = "OtherPaymentType";
            // OtherPaymentType rows go into the revision log under entity type 14.
            int entityType = 14;
        

            this.Database.AddColumn(tableName, "Rev", DbType.Int32);
            this.Database.AddColumn(tableName, "RevTime", DbType.String, 200);
            // Unlike ProductLocation, this table gets its gid column in this migration, so the
            // backfill below gives every existing row a new guid.
            this.Database.AddColumn(tableName, "gid", DbType.Guid);


            // Only null gids are filled here; all-zero guids are kept.
            Database.ExecuteNonQuery($@"UPDATE [{tableName}] set Gid = NEWID() where gid is null");

            // This sets the starting revision that the INSERT below copies, so it must come before
            // that INSERT.
            Database.ExecuteNonQuery(@"UPDATE [" + tableName + @"] SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ");

            // Each row goes in with deleted set to 0 and the rev and revTime just backfilled.
            Database.ExecuteNonQuery($@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, {entityType}, rev,revTime,0 
FROM [{tableName}]");
        }

        /// <summary>
        /// This is empty, so a rollback keeps the columns and the revision log rows.
        /// </summary>
        public override void Down()
        {
        }
    }
}
