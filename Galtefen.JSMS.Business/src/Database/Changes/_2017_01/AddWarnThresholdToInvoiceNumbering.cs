/*
 * Up adds an integer warnThreshold column to InvoiceNumber and renames lastUsedNumber to
 * nextNumberToUse.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2017_01
{
    [Migration(2017, 2, 7, 20, 48, 0)]
    public class AddWarnThresholdToInvoiceNumbering : Migration
    {
        public override void Up()
        {


            Database.AddColumn("InvoiceNumber", "warnThreshold", DbType.Int32);
            // The rename keeps the stored values unchanged, and after it runs any SQL that reads
            // this column must use the new name.
            Database.RenameColumn("InvoiceNumber", "lastUsedNumber", "nextNumberToUse");

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
