/*
 * Adds two columns to Product: variablePricing as a boolean and feeType as a 32-bit integer. No
 * values are written for existing products.
 */
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020_10
{
    [Migrator.Framework.Migration(2020, 11, 23, 10, 50, 1)]
    public class AddVariablePricingAndFeeTypeToProduct : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {            
            Database.AddColumn("Product", "variablePricing", DbType.Boolean);
            Database.AddColumn("Product", "feeType", DbType.Int32);
        }
    }

}
