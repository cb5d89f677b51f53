/*
 * Adds two columns to ProductImage through the migrator's AddColumn: cloudMD5, a string sized 100,
 * and cloudSyncTime, a date-time.
 */
using System;
using Migrator.Framework;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._12_6_0
{
    [Migration(2012, 4, 24, 1, 1, 1)]
    public class CloudServiceChanges : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ProductImage", "cloudMD5", DbType.String, 100);
            Database.AddColumn("ProductImage", "cloudSyncTime", DbType.DateTime);

             
        }

        public override void Down()
        {
        }
    }
}
