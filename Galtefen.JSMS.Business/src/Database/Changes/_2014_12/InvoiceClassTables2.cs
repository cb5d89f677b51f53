/*
 * Adds an integer sortOrder column to InvoiceClass.
 */
using System;
using System.Data;

using Migrator;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_12
{
    [Migration (2014, 12, 30, 10, 00, 00)]
    public class InvoiceClassTables2 : Migration
    {
        public override void Up()
        {
            Database.AddColumn("InvoiceClass", "sortOrder", DbType.Int32);

        }

        public override void Down()
        {
        }


    }
}
