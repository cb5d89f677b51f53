/*
 * Schema migration that adds one string column, ccpEntryMode, of at most 30 characters, to the
 * invoicePayment table.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_10
{
    [Migration(2015, 10, 14, 15, 43, 12)]
    public class VerifonePointMigrationFixC : Migration
    {
        public override void Up()
        {
            Database.AddColumn("invoicePayment", "ccpEntryMode", DbType.String, 30);

        }

        public override void Down()
        {
            
        }
    }
}
