/*
 * Schema migration that adds a free-text comments column of up to 400 characters to the device
 * table created by VerifonePointMigrations.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_10
{
    [Migration(2015, 10, 5, 14, 31, 1)]
    public class VerifonePointMigrationsFix : Migration
    {
        public override void Up()
        {

            Database.AddColumn("VerifonePointDevice", "comments", DbType.String, 400);
        }

        public override void Down()
        {
            
        }
    }
}
