/*
 * Adds a Boolean isValidated column to CharmInvoiceFiscalDocument, with false passed as the
 * column's default value.
 */
using System;
using Migrator.Framework;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    [Migration(2019, 8, 1, 19, 17, 27)]
    public class IsValidated : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("CharmInvoiceFiscalDocument", new Column("isValidated", DbType.Boolean, false));
        }

      

    }
}
