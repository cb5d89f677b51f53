/*
 * Adds audit columns to InvoiceClass: integer ids of the creating and modifying users, their
 * times, and comments of up to 400 characters. InvoiceTypeReceiptText uses the same column names.
 */
using System;
using System.Data;
using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_12
{
    [Migration(2014, 12, 31, 09, 2, 00)]
    public class InvoiceClassToBOMigration : Migration
    {
        public override void Up()
        {

            Database.AddColumn("InvoiceClass","modifiedBy", DbType.Int32 );
            Database.AddColumn("InvoiceClass","modifiedTime", DbType.DateTime);
            Database.AddColumn("InvoiceClass","createdBy", DbType.Int32);
            Database.AddColumn("InvoiceClass","createdTime", DbType.DateTime);
            Database.AddColumn("InvoiceClass","comments", DbType.String, 400);
        }

        public override void Down()
        {
            
        }


    }
}
