/*
 * Up runs two raw T-SQL statements in order. The first adds a nullable integer MaxNumber column to
 * InvoiceNumber, and the second sets the type of PurchaseOrderDetail.title to NVARCHAR(1000).
 */
using System;


using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_10
{
    [Migration(2016, 11, 1, 15, 34, 0)]
    public class AddMaxNumberToInvoiceNumber : Migration
    {
        public override void Up()
        {

            // This is written as SQL rather than AddColumn, and the NULL keyword lets existing
            // rows hold no value in the new column.
            Database.ExecuteNonQuery(@"
                    ALTER TABLE InvoiceNumber
                    ADD MaxNumber int NULL 
                ");
            Database.ExecuteNonQuery(@"
                            ALTER TABLE PurchaseOrderDetail
                            ALTER COLUMN title NVARCHAR(1000)
                ");


        }

        public override void Down()
        {
            throw new NotImplementedException();
        }

    }
}
