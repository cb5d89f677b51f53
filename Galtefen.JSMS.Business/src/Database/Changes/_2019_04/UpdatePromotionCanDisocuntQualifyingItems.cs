/*
 * Adds canDiscountQualifyingItems to Promotion and sets it to false on every existing promotion.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_04
{
    [Migration(2019, 6, 18, 14, 47, 0)]
    public class UpdatePromotionCanDisocuntQualifyingItems:Migration
    {
        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("Promotion","canDiscountQualifyingItems",DbType.Boolean,false);
            // In SQL Server a default on a nullable new column does not fill rows that already
            // exist, so this sets them explicitly.
            Database.ExecuteNonQuery("UPDATE promotion SET canDiscountQualifyingItems = 0");
        }
    }
}
