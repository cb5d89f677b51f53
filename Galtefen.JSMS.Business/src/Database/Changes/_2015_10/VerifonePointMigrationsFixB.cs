/*
 * Schema migration that adds a receivedXML column beside sentXML in the device log table.
 * Int32.MaxValue is used as the length so long message bodies are not cut.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_10
{
    [Migration(2015, 10, 5, 14, 31, 12)]
    public class VerifonePointMigrationsFixB : Migration
    {
        public override void Up()
        {
            Database.AddColumn("VerifonePointDeviceLog", "receivedXML", DbType.String, Int32.MaxValue);

        }

        public override void Down()
        {
            
        }
    }
}
