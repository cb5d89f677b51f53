/*
 * Schema migration that creates a device table and two child tables, one holding per-device
 * counters and one logging messages sent to a device, each tied to the device table by a foreign
 * key on verifonePointDeviceId. Each child table is created before its foreign key is added,
 * because the constraint needs both tables to exist.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_10
{
    [Migration(2015, 10, 5, 1, 1, 1)]
    public class VerifonePointMigrations : Migration
    {
        public override void Up()
        {

            // The device table stores a network endpoint (address, a main port and a secondary
            // port) plus labels and audit columns. Active defaults to false, so a device row
            // inserted without that value starts inactive.
            Database.AddTable("VerifonePointDevice",
               new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
               new Column("DeviceName", DbType.String, 200),
               new Column("DeviceAddress", DbType.String, 200),
               new Column("DevicePort", DbType.Int32),
               new Column("DeviceSecondaryPort", DbType.Int32),
               new Column("MacLabel", DbType.String, 240),
               new Column("Mac", DbType.String, 240),
               new Column("Active", DbType.Boolean, false),
               new Column("version", DbType.Int32),
               new Column("modifiedBy", DbType.Int32),
               new Column("modifiedTime", DbType.DateTime),
               new Column("createdBy", DbType.Int32),
               new Column("createdTime", DbType.DateTime)
               );


            Database.AddTable("VerifonePointDeviceStats",
             new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
             new Column("verifonePointDeviceId", DbType.Int32),
             new Column("counter", DbType.Int32),
             new Column("version", DbType.Int32)
             );

            // From here on, every stats row's verifonePointDeviceId has to match an existing
            // device row.
            Database.AddForeignKey("FK_VerifionePointDeviceStats_Device", "VerifonePointDeviceStats", "verifonePointDeviceId", "VerifonePointDevice", "Id");

            // sentXML takes Int32.MaxValue as its length so that long message bodies fit. The
            // matching receivedXML column is added by VerifonePointMigrationsFixB.
            Database.AddTable("VerifonePointDeviceLog",
                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                 new Column("verifonePointDeviceId", DbType.Int32),
                 new Column("timeStamp", DbType.DateTime),
                 new Column("sentXML", DbType.String, Int32.MaxValue),
                 new Column("duration", DbType.Int32),
                 new Column("counter", DbType.Int32),
                 new Column("version", DbType.Int32)
             );

            Database.AddForeignKey("FK_VerifionePointDeviceLog_Device", "VerifonePointDeviceLog", "verifonePointDeviceId", "VerifonePointDevice", "Id");




        }



        public override void Down()
        {
            
        }
    }
}
