/*
 * Creates the ClockEntry table for one clock-in and clock-out span. It has an identity primary key
 * Id, integer Version and EmployeeId columns, and StartTimeStamp and EndTimeStamp date-time
 * columns.
 */
namespace Galtefen.JSMS.Business.Database.Changes.V12_04
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(2012, 3, 22, 17, 23, 0)]
    public class ClockInClockOutCreate : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddTable("ClockEntry", new IDbField[] { new Column("Id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity), new Column("Version", DbType.Int32), new Column("EmployeeId", DbType.Int32), new Column("StartTimeStamp", DbType.DateTime), new Column("EndTimeStamp", DbType.DateTime) });
        }
    }
}
