/*
 * Schema migration that creates a table holding the last times a full, an incremental and a
 * transactional database backup ran, with an identity key and a version column. Nothing here
 * inserts a row, so the table starts empty.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_11
{
    [Migration(2015, 11, 20, 8, 0, 1)]
    public class MigrationsForSqlBackup : Migration
    {
        public override void Up()
        {

            Database.AddTable("DatabaseBackupStats",
              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
              new Column("LastFullBackup", DbType.DateTime),
              new Column("LastIncrementalBackup", DbType.DateTime),
              new Column("LastTransactionalBackup", DbType.DateTime),
              new Column("version", DbType.Int32)
            );

        }


        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
