/*
 * Adds startTimeStampServer and endTimeStampServer date-time columns to ClockEntry, beside the
 * existing clock entry times.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2019_04
{
    [Migration(2019, 6, 10, 14, 47, 8)]
    public class ClockEntryServerTime:Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // Both columns allow no default and start empty on existing rows.
            Database.AddColumn("ClockEntry",new Column("endTimeStampServer",DbType.DateTime));         
            Database.AddColumn("ClockEntry",new Column("startTimeStampServer",DbType.DateTime));         
         }
    }

}
