/*
 * Database migration that creates two tables, DatabaseTableSize for per-table row counts and space
 * figures and DatabaseMaintenanceLog for timed maintenance operations and their messages. It then
 * adds replication triggers to these two and to the RepV3ValidationJob and
 * RepV3ValidationJobEntity tables. Each new table ends with a version column.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2023_11
{
    public class AddDatabaseTables
    {
        /// <summary>
        /// The nested class carrying the Migration attribute is what the migrator runs; the outer
        /// class only groups it.
        /// </summary>
        [Migration(2023, 11, 15, 11, 24, 1)]
        public class CleanValidationRepTables : Migration
        {
            public override void Up()
            {
                //Add DatabaseTableSizeMonitor Table
                Database.AddTable("DatabaseTableSize",
                      new Column("id", DbType.Int32, ColumnProperty.PrimaryKey),
                      new Column("tableName", DbType.String, 200),
                      new Column("schemaName", DbType.String, 200),
                      new Column("rows", DbType.Int64),
                      new Column("totalSpaceMb", DbType.Decimal),
                      new Column("usedSpaceMb", DbType.Decimal),
                      new Column("unusedSpaceMb", DbType.Decimal),
                      new Column("version", DbType.Int32)
                );
                // The trigger is added after AddTable, because it is attached to a table that must
                // already exist.
                RepV3MigrationHelper.AddReplicationTrigger(Database, "DatabaseTableSize", ReplicatedEntityType.DatabaseTableSize, true);

                //Add DatabaseMaintenanceLog Table
                Database.AddTable("DatabaseMaintenanceLog",
                      new Column("id", DbType.Int32, ColumnProperty.PrimaryKey),
                      new Column("startTime", DbType.DateTime),
                      new Column("endTime", DbType.DateTime),
                      new Column("maintenanceOperation", DbType.String, 1000),
                      new Column("messages", DbType.String, 4000),
                      new Column("version", DbType.Int32)
                );
                RepV3MigrationHelper.AddReplicationTrigger(Database, "DatabaseMaintenanceLog", ReplicatedEntityType.DatabaseMaintenanceLog, true);



                //Add RepV3ValidationJob Update Triggers
                RepV3MigrationHelper.AddReplicationTrigger(Database, "RepV3ValidationJob", ReplicatedEntityType.RepV3ValidationJob, true);

                //Add RepV3ValidationJobEntity Update Triggers
                RepV3MigrationHelper.AddReplicationTrigger(Database, "RepV3ValidationJobEntity", ReplicatedEntityType.RepV3ValidationJobEntity, true);

            }



            public override void Down()
            {
            }
        }
    }
}
