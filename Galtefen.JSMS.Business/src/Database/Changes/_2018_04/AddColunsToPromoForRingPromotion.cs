/*
 * Adds two nullable columns to Promotion: an Int32 item count and a Decimal minimum price.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    /// <summary>
    /// This stamp is later than CreatePromotionTable's, so the table exists when this runs.
    /// </summary>
    [Migration(2018, 7, 15, 15, 09, 00)]
    public class AddColunsToPromoForRingPromotion: Migration
    {
        public override void Up()
        {
            // Both nullable; existing promotions read null for the new fields.
            this.Database.AddColumn("Promotion","purchaseNumberOfItems", DbType.Int32);
            this.Database.AddColumn("Promotion", "minimumPriceAllowed", DbType.Decimal);
        }

        /// <summary>
        /// Down is empty, so both columns stay after a rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
