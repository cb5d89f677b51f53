/*
 * Five migrations shape a return-type lookup table. The first creates ReturnTypes, the second adds
 * an Active flag, the third drops it and creates ReturnType with the same columns, and the last
 * two add audit and version columns to ReturnType. Each Up relies on the tables left by the ones
 * before it.
 */
using System;
using System.Runtime;

using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    [Migration(2019, 10, 9, 11, 9, 12)]
    public class InvoiceReturnTypesScript : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {

            Database.AddTable("ReturnTypes",
              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
              new Column("Description", DbType.String, ColumnProperty.Null));

            


        }

    }


    [Migration(2019, 10, 10, 11, 9, 12)]
    public class ReturnTypesBooleanScript : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // false is passed as the column's default value.
            Database.AddColumn("ReturnTypes", new Column("Active", DbType.Boolean, false));
        }
    }

    [Migration(2019, 10, 11, 11, 9, 12)]
    public class AddRemoveReturnTypeTableForSpellingMistake : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // Removing ReturnTypes discards its rows. ReturnType starts empty, so any rows stored
            // before this step are not carried over.
            Database.RemoveTable("ReturnTypes");
            Database.AddTable("ReturnType",
            new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
            new Column("Description", DbType.String, ColumnProperty.Null),
            new Column("Active", DbType.Boolean, false));
        }
    }

    [Migration(2019, 10, 12, 12, 9, 12)]
    public class AddVersionReturnTypeColumn : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // These six columns are added one call at a time to ReturnType, the table created by
            // the previous migration, and never to ReturnTypes, which no longer exists at this
            // point.
            Database.AddColumn("ReturnType", new Column("modifiedBy", DbType.Int32));
            Database.AddColumn("ReturnType", new Column("modifiedTime", DbType.DateTime));
            Database.AddColumn("ReturnType", new Column("createdBy", DbType.Int32));
            Database.AddColumn("ReturnType", new Column("createdTime", DbType.DateTime));
            Database.AddColumn("ReturnType", new Column("comments", DbType.String));
            Database.AddColumn("ReturnType", new Column("version", DbType.Int32));
        }
    }

    [Migration(2019, 10, 13, 1, 9, 12)]
    public class AddVersionColumnReturnType : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("ReturnType", new Column("version", DbType.Int32));
        }
    }
}
