/*
 * Schema migration that adds a nullable Boolean column NotReferencing to the invoice table, so
 * existing invoice rows hold null there.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2023_05
{

    [Migration(2023, 07, 04, 2, 0, 0)]
    public class AddFieldNoReferenceInvoice : Migration
    {
        public override void Up()
        {
            Database.AddColumn("invoice", "NotReferencing", DbType.Boolean, ColumnProperty.Null);
        }

        public override void Down() { }
    }
}
