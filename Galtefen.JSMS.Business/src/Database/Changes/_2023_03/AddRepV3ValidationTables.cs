/*
 * Creates the tables that record validation runs, with one RepV3ValidationJob row per job and one
 * RepV3ValidationJobEntity row per entity type under it. Up builds both tables before it adds the
 * foreign key and the unique constraint, because each constraint names columns in tables that must
 * already exist.
 */
using System;
using Migrator.Framework;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2023_03
{
    [Migration(2023, 8, 29, 1, 2, 2)]
    public class AddRepV3ValidationTables : Migration
    {
        public override void Up()
        {
            // Each job has an identity id, which child rows reference, and a gid marked unique, so
            // no two jobs can share a gid.
            Database.AddTable("RepV3ValidationJob",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("gid", DbType.Guid, ColumnProperty.Unique),
                new Column("status", DbType.Int32),
                new Column("createdAt", DbType.DateTime),
                new Column("startedAt", DbType.DateTime),
                new Column("endedAt", DbType.DateTime),
                new Column("startSequence", DbType.Int32),
                new Column("endSequence", DbType.Int32),
                new Column("version", DbType.Int32)
            );

            // Besides the key, only jobId and entityType are NotNull; every counter, timestamp and
            // errorMessage can stay null until a run fills it in.
            Database.AddTable("RepV3ValidationJobEntity",
                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                 new Column("jobId", DbType.Int32, ColumnProperty.NotNull),
                 new Column("entityType", DbType.Int32, ColumnProperty.NotNull),

                 new Column("entityTypeName", DbType.String, 255),

                 new Column("checkpoint", DbType.Int32),
                 new Column("startedAt", DbType.DateTime),
                 new Column("endedAt", DbType.DateTime),
                 new Column("startSequence", DbType.Int32),
                 new Column("endSequence", DbType.Int32),
                 new Column("matched", DbType.Int32),
                 new Column("created", DbType.Int32),
                 new Column("updated", DbType.Int32),
                 new Column("deleted", DbType.Int32),
                 new Column("totalEntities", DbType.Int32),
                 new Column("firstErroredAt", DbType.DateTime),
                 new Column("lastErroredAt", DbType.DateTime),
                 new Column("consecutiveErrors", DbType.Int32),
                 new Column("errorMessage", DbType.String, int.MaxValue),
                 new Column("version", DbType.Int32)
            );
            // Each entity row's jobId must match an existing job id.
            Database.AddForeignKey("FK_JobId", "RepV3ValidationJobEntity", "jobId", "RepV3ValidationJob", "id");

            // There can be at most one entity row for each pair of job and entity type, so a
            // second insert for the same pair fails.
            Database.AddUniqueConstraint("UQ_jobId_entityType", "RepV3ValidationJobEntity", "jobId", "entityType");

        }


        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
