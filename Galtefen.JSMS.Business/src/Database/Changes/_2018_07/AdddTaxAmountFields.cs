/*
 * Adds two tax amount columns and a suggested retail price that includes tax to Product. All three
 * are decimals, and nothing backfills existing rows.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{
    [Migration(2018, 7, 24, 11, 57, 00)]
    public class AdddTaxAmountFields : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Product", "taxAmount", DbType.Decimal);
            Database.AddColumn("Product", "taxAmount2", DbType.Decimal);
            Database.AddColumn("Product", "suggestedRetailWithTax", DbType.Decimal);


        }

        public override void Down()
        {

        }
    }
}
