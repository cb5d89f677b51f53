/*
 * Adds an integer TotalMinutes column to ClockEntry. The migration that creates ClockEntry must
 * have run before this one.
 */
namespace Galtefen.JSMS.Business.Database.Changes.V12_04
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(2012, 3, 22, 17, 23, 5)]
    public class ADdMinutes : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddColumn("ClockEntry", new Column("TotalMinutes", DbType.Int32));
        }
    }
}
