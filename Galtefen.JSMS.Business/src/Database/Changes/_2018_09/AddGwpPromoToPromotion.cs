/*
 * Schema migration that adds an unbounded text column to Promotion; ToLower makes its stored name
 * giftwithpurchasepromodefinition.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_09
{
    [Migration(2022, 9, 23, 21, 37, 2)]
    public class AddGwpPromoToPromotion : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Promotion", "GiftWithPurchasePromoDefinition".ToLower(), DbType.String, Int32.MaxValue);
        }

        public override void Down()
        {

        }
    }
}
