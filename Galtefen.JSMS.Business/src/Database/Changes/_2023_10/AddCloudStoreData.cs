/*
 * Migration that creates two new tables, CloudDataStatus and CloudStore. Each has an identity
 * primary key and an integer version column. Down is empty, so rolling back leaves both tables in
 * place.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Galtefen.Charm.Objects.Specs.System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2023_10
{
    [Migration(2023, 10, 31, 1, 1, 1)]
    public class AddCloudStoreData : Migration
    {
        public override void Up()
        {

            // CloudDataStatus has only a timestamp and a version besides its key.
            Database.AddTable("CloudDataStatus",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("cloudStoreUpdateTime", DbType.DateTime),
                new Column("version", DbType.Int32)
            );

            // CloudStore keeps its own identity key apart from cloudId, and no unique constraint
            // is declared on cloudId, so duplicate values are not rejected here.
            Database.AddTable("CloudStore",
               new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
               new Column("cloudId", DbType.Int32),
               new Column("name", DbType.String, 2000),
               new Column("internationalId", DbType.String, 200),
               new Column("code", DbType.String, 200),
               new Column("isActive", DbType.Boolean),
               new Column("version", DbType.Int32)
           );
        }

        /// <summary>
        /// Does nothing, so a rollback keeps both tables and their rows.
        /// </summary>
        public override void Down()
        {

        }
    }
}
