/*
 * Creates BigInterfaceSettings with the same columns as the Clutch settings table, with names
 * lower-cased the same way. A second migration then adds a boolean enabled column to it. The
 * matching status table is created separately, in AddBigInterfaceStatusTable. Neither Down method
 * does anything.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_09
{
    [Migration(2022, 8, 23, 20, 37, 1)]
    public class CreateBigInterfaceTables : Migration
    {
        public override void Up()
        {
            Database.AddTable(
                "BigInterfaceSettings"
                , new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity)
                , new Column("version", DbType.Int32)
                , new Column("TimeOfDayToRun".ToLower(), DbType.DateTime)
                , new Column("RunFrequencyDays".ToLower(), DbType.Int32)
                , new Column("SftpUser".ToLower(), DbType.String)
                , new Column("SftpFolder".ToLower(), DbType.String)
                , new Column("SftpPassword".ToLower(), DbType.String)
                , new Column("SftpSite".ToLower(), DbType.String)
                );
        }

        public override void Down()
        {
        }
    }


    [Migration(2022, 8, 23, 21, 37, 2)]
    public class CreateBigInterfaceTables2 : Migration
    {
        public override void Up()
        {
            // BigInterfaceSettings must already exist here, so this has to run after
            // CreateBigInterfaceTables.
            Database.AddColumn(
                "BigInterfaceSettings"
                , "Enabled".ToLower()
                , DbType.Boolean
                );
        }

        public override void Down()
        {

        }
    }
}
