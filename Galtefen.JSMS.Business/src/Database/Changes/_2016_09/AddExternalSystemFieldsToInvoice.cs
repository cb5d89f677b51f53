/*
 * Up adds six Invoice columns in three pairs, each a value column followed by a DateTime column of
 * the same name ending in Date. SentToExternalSystem and ProcessedByExternalSystem are booleans,
 * and ExternalSystemStatus is an integer.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_09
{
    [Migration(2016, 9, 25, 15, 35, 0)]
    public class AddExternalSystemFieldsToInvoice : Migration
    {
        public override void Up()
        {


            Database.AddColumn("Invoice", "SentToExternalSystem", DbType.Boolean);
            Database.AddColumn("Invoice", "SentToExternalSystemDate", DbType.DateTime);


            Database.AddColumn("Invoice", "ExternalSystemStatus", DbType.Int32);
            Database.AddColumn("Invoice", "ExternalSystemStatusDate", DbType.DateTime);

            Database.AddColumn("Invoice", "ProcessedByExternalSystem", DbType.Boolean);
            Database.AddColumn("Invoice", "ProcessedByExternalSystemDate", DbType.DateTime);

        }

        public override void Down()
        {
            // Down throws, so a rollback removes none of the six columns.
            throw new NotImplementedException();
        }

    }
}
