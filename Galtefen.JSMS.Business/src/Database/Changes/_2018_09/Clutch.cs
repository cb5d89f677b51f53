/*
 * Two migrations set up storage for the Clutch interface. The first creates the settings, run log
 * and status tables. The second adds an enabled flag to the settings table, which therefore has to
 * exist first. Mixed-case column names pass through ToLower, so TimeOfDayToRun is created as
 * timeofdaytorun, matching the already lowercase id and version. Both Down methods are empty.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_09
{
    [Migration(2018, 9, 24, 20, 37, 1)]
    public class CreateClutchInterfaceTables : Migration
    {
        public override void Up()
        {
            // id is an identity primary key; every other column gets only a name and a type,
            // leaving nullability and string length to the migrator's defaults.
            Database.AddTable(
                "ClutchInterfaceSettings"
                , new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity)
                , new Column("version", DbType.Int32)
                , new Column("TimeOfDayToRun".ToLower(), DbType.DateTime)
                , new Column("RunFrequencyDays".ToLower(), DbType.Int32)
                , new Column("SftpUser".ToLower(), DbType.String)
                , new Column("SftpFolder".ToLower(), DbType.String)
                , new Column("SftpPassword".ToLower(), DbType.String)
                , new Column("SftpSite".ToLower(), DbType.String)
                );

            // Its columns hold a run time, the from and to dates covered, two file names and the
            // record count sent for each file.
            Database.AddTable(
                "ClutchInterfaceLog"
                , new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity)
                , new Column("version", DbType.Int32)
                , new Column("RunTime".ToLower(), DbType.DateTime)
                , new Column("FromReportDate".ToLower(), DbType.DateTime)
                , new Column("ToReportDate".ToLower(), DbType.DateTime)
                , new Column("CustomerFileName".ToLower(), DbType.String)
                , new Column("TransactionFileName".ToLower(), DbType.String)
                , new Column("TotalCustomerRecordsSent".ToLower(), DbType.Int32)
                , new Column("TotalTransactionRecordsSent".ToLower(), DbType.Int32)
                );

            // Keeps the last run time and the from/to date range, without the file names and
            // counts held in the log.
            Database.AddTable(
                "ClutchInterfaceStatus"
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


    [Migration(2018, 9, 24, 20, 37, 2)]
    public class CreateClutchInterfaceTables2 : Migration
    {
        public override void Up()
        {
            // Adds the lowercase enabled column as a boolean to the settings table created by the
            // previous migration.
            Database.AddColumn(
                "ClutchInterfaceSettings"
                , "Enabled".ToLower()
                , DbType.Boolean
                );
        }

        public override void Down()
        {

        }
    }
}
