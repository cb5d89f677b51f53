/*
 * Migration that creates ValidatorCheckpoint, which records one validator run with its start and
 * end times, current sequence and counts of matched, updated, created and deleted items. It then
 * adds a replication trigger to the table. Down is empty.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Galtefen.Charm.Objects.Specs.System;
using System.Data;
using System;

namespace Galtefen.JSMS.Business.Database.Changes._2023_10
{
    [Migration(2023, 11, 13, 9, 4, 1)]
    public class AddsValidatorTable : Migration
    {
        public override void Up()
        {
            
            // Maint_TrimOldData in the 2023_11 migration deletes rows whose timeCompleted is over
            // 14 days old. A row with a null timeCompleted never passes that comparison, so it
            // stays.
            Database.AddTable("ValidatorCheckpoint",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("validator", DbType.String,200),
                new Column("timeStarted", DbType.DateTime),
                new Column("timeCompleted", DbType.DateTime),
                new Column("currentSequence", DbType.Int32),
                new Column("matched", DbType.Int32),
                new Column("updated", DbType.Int32),
                new Column("created", DbType.Int32),
                new Column("deleted", DbType.Int32),
                new Column("version", DbType.Int32)
            );

            // Comes after AddTable because the trigger needs the table to exist.
            RepV3MigrationHelper.AddReplicationTrigger(Database, "ValidatorCheckpoint",ReplicatedEntityType.ValidatorCheckpoint, true);
        }
        /// <summary>
        /// Empty, so a rollback keeps the table.
        /// </summary>
        public override void Down()
        {
        }

    }
}
