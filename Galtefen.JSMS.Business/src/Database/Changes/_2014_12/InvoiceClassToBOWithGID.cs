/*
 * Adds a Guid gid column to InvoiceClass; InvoiceClassGidDefaultsAndContraint then fills rows that
 * lack a value and makes the column unique.
 */
using System;
using System.Data;
using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_12
{
    [Migration(2014, 12, 31, 09, 16, 00)]
    public class InvoiceClassToBOWithGID : Migration
    {
        public override void Up()
        {

            Database.AddColumn("InvoiceClass", "gid", DbType.Guid);
        }

        public override void Down()
        {

        }


    }
}
