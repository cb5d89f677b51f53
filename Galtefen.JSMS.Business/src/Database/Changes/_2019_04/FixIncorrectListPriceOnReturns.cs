/*
 * Rewrites listPrice on undiscounted return lines whose list price differs from the price.
 */
using System;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_04
{
    [Migration(2019, 5, 1, 14, 00, 0)]
    public class FixIncorrectListPriceOnReturns : Migration
    {
        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            // Example: qty -1, price -20, listPrice 25, discountAmount 0 gives listPrice 20. A
            // listPrice of -20 already matches in magnitude and is left alone.
            Database.ExecuteNonQuery("update invoiceDetail set listPrice = abs(price) where qty < 0 and discountAmount = 0 and abs(listPrice) <> abs(price)");
        }
    }
}
