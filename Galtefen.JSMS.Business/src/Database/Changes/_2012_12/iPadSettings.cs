/*
 * Creates a one-row iPadSettings table and seeds it.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2012_12
{
    [Migration(2012, 12, 12, 16, 19)]
    public class iPadSettings : Migration
    {
        public override void Up()
        {
            this.Database.AddTable("iPadSettings",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKey),
                new Column("version", DbType.Int32),
                new Column("minBookReloadTime"),
                new Column("currentRequiredVersion"));
            // id is a plain primary key without identity, so the value 1 is supplied here.
            // minBookReloadTime starts at the local time on the machine that runs the migration.
            this.Database.Insert("iPadSettings",
                new string[] { "id", "version", "minBookReloadTime", "currentRequiredVersion" },
                new object[] { 1, 1, DateTime.Now, "" });
        }

        public override void Down()
        {
        }
    }
}
