/*
 * Schema migration that adds a fullyQualifiedName string column, with no length given, to the
 * Function table.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2019_09
{
    [Migration(2020, 1, 29, 17, 53, 0)]
    public class AddFullyQualifiedNmeToFunction : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Function", "fullyQualifiedName", DbType.String);
        }

        public override void Down()
        {

        }
    }
}
