/*
 * Adds a TimeStamp date-time column to the SchemaInfo table; the call sets no nullability, so that
 * comes from the library's default.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2012_09
{
    [Migration(2012, 9, 1, 1, 1, 1)]
    public class MigratorUpgrade : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("SchemaInfo", new Column("TimeStamp", DbType.DateTime));
        }

        public override void Down()
        {
        }
    }
}
