/*
 * Adds one string column, CompanyOperations, to the Customer table, with no length, default or
 * data change given here.
 */
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020_10
{
    [Migrator.Framework.Migration(2020, 10, 28, 10, 50, 1)]
    public class AddCompanyOperationsOnCustomer : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("Customer", "CompanyOperations", DbType.String);
        }
    }

}
