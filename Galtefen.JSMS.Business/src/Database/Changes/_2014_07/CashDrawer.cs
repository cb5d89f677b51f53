/*
 * Creates the CashDrawer table with an identity key, a version number, a name and an IP address of
 * up to 200 characters each, and an IsControllable flag.
 */
using System;
using System.Data;

using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_07
{
    [Migration (2014, 8, 4, 1, 1, 1)]
    public class CashDrawer : Migration
    {
        public override void Up()
        {

			Database.AddTable("CashDrawer",
				new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
				new Column("version", DbType.Int32),
				new Column("Name", DbType.String, 200),
				new Column("IsControllable", DbType.Boolean),
				new Column("Ip", DbType.String, 200));
        }

        public override void Down()
        {

        }


    }
}
