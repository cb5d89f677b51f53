/*
 * Creates BigInterfaceStatus with the same columns as ClutchInterfaceStatus, to go with
 * BigInterfaceSettings; Down does nothing.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022_08
{
    [Migration(2022, 8, 30, 13, 12, 0)]
    public class AddBigInterfaceStatusTable : Migration
    {
        public override void Up()
        {
            // Column names pass through ToLower, so LastRunTime becomes lastruntime; id is an
            // identity primary key, and the other columns get only a name and a type.
            Database.AddTable(
                "BigInterfaceStatus"
                , new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity)
                , new Column("version", DbType.Int32)
                , new Column("LastRunTime".ToLower(), DbType.DateTime)
                , new Column("FromReportDate".ToLower(), DbType.DateTime)
                , new Column("ToReportDate".ToLower(), DbType.DateTime)
                );
        }

        public override void Down()
        {
        }
    }
}
