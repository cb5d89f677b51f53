/*
 * Adds an integer maxNumberToUse column to CharmInvoiceFiscalDocumentNumbering, with no size or
 * default given; Down does nothing.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022_04
{
    [Migration(2022, 4, 8, 7, 5, 5)]
    public class MaxFiscalNumbering : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("CharmInvoiceFiscalDocumentNumbering", "maxNumberToUse", DbType.Int32);
        }
    }
}
