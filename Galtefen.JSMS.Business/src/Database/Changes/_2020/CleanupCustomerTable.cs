/*
 * Removes a fixed set of columns from the Customer table. Each removal is checked with
 * ColumnExists first, so Up succeeds on databases that never had some of these columns or have
 * already lost them. The checks don't depend on each other, so their order doesn't matter. Any
 * data held in these columns is lost once Up has run.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 1, 31, 11, 15, 5)]
    public class CleanupCustomerTable : Migration
    {
        public override void Up()
        {

            // webPassword, webPasswordHint and webEnabled are checked and removed one at a time,
            // so one missing column doesn't stop the others.
            if (Database.ColumnExists("Customer", "webPassword"))
            {
                Database.RemoveColumn("Customer", "webPassword");
            }


            if (Database.ColumnExists("Customer", "webPasswordHint"))
            {
                Database.RemoveColumn("Customer", "webPasswordHint");
            }

            if (Database.ColumnExists("Customer", "webEnabled"))
            {
                Database.RemoveColumn("Customer", "webEnabled");
            }

            // creditCardNumber, creditCardExp and CVVNumber go the same way. After this, Customer
            // holds none of these card values.
            if (Database.ColumnExists("Customer", "creditCardNumber"))
            {
                Database.RemoveColumn("Customer", "creditCardNumber");
            }

            if (Database.ColumnExists("Customer", "creditCardExp"))
            {
                Database.RemoveColumn("Customer", "creditCardExp");
            }

            if (Database.ColumnExists("Customer", "CVVNumber"))
            {
                Database.RemoveColumn("Customer", "CVVNumber");
            }


            if (Database.ColumnExists("Customer", "aid"))
            {
                Database.RemoveColumn("Customer", "aid");
            }


            if (Database.ColumnExists("Customer", "isAdmin"))
            {
                Database.RemoveColumn("Customer", "isAdmin");
            }



            if (Database.ColumnExists("Customer", "isCustomer"))
            {
                Database.RemoveColumn("Customer", "isCustomer");
            }

            // replicatedTime, replicatedSerial and serialNumber are dropped under separate checks.
            if (Database.ColumnExists("Customer", "replicatedTime"))
            {
                Database.RemoveColumn("Customer", "replicatedTime");
            }


            if (Database.ColumnExists("Customer", "replicatedSerial"))
            {
                Database.RemoveColumn("Customer", "replicatedSerial");
            }


            if (Database.ColumnExists("Customer", "serialNumber"))
            {
                Database.RemoveColumn("Customer", "serialNumber");
            }



            // The two discount columns go next. After this, Customer has no discount fields of its
            // own.
            if (Database.ColumnExists("Customer", "discountPercentage"))
            {
                Database.RemoveColumn("Customer", "discountPercentage");
            }

            if (Database.ColumnExists("Customer", "discountAvailable"))
            {
                Database.RemoveColumn("Customer", "discountAvailable");
            }

            if (Database.ColumnExists("Customer", "optimisticLockField"))
            {
                Database.RemoveColumn("Customer", "optimisticLockField");
            }

            // This drops the customerId column; the table's id column, which other code here joins
            // on, is not touched.
            if (Database.ColumnExists("Customer", "customerId"))
            {
                Database.RemoveColumn("Customer", "customerId");
            }

          
        }

        public override void Down()
        {
        }
    }
}
