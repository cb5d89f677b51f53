/*
 * Schema migration that adds bundle and gift-with-purchase settings to Promotion: an integer
 * bundle type, a bundle price stored as currency, a decimal bundle discount, a boolean gift option
 * and an integer count of how many times the gift applies.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2019_09
{
    [Migration(2020, 1, 23, 18, 13, 0)]
    public class AddPromotionFields : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Promotion", "bundleType", DbType.Int32);
            Database.AddColumn("Promotion", "bundlePrice", DbType.Currency);
            Database.AddColumn("Promotion", "bundleDiscount", DbType.Decimal);
            Database.AddColumn("Promotion", "giftWithPurchaseOption", DbType.Boolean);
            Database.AddColumn("Promotion", "giftWithPurchaseOptionApplyTimes", DbType.Int32);
        }

        public override void Down()
        {

        }
    }
}
