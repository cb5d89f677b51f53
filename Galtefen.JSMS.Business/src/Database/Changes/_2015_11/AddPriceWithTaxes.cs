/*
 * Schema migration that adds a decimal PriceWithTax column to Product. UpdatePRoductTableAndView
 * later changes its type to MONEY, and the product views read it.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_11
{
    [Migration(2015, 11, 10, 10, 11, 10)]
    public class AddPriceWithTaxes : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Product", "PriceWithTax", DbType.Decimal);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
