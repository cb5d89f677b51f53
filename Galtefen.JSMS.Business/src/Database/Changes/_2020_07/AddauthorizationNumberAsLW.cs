/*
 * Adds one string column, authorizationNumberAsLW, to the InvoicePayment table. Nothing else in
 * the schema or data changes.
 */
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migrator.Framework.Migration(2020, 11, 3, 16, 5, 2)]
    public class AddauthorizationNumberAsLW : Migrator.Framework.Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.AddColumn("InvoicePayment", "authorizationNumberAsLW", DbType.String);
        }
    }
}
