/*
 * Adds a nullable isTaxInclusive flag to Promotion.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_07
{
    /// <summary>
    /// This stamp is later than CreatePromotionTable's, so Promotion already exists when this step
    /// runs.
    /// </summary>
    [Migration(2017, 9, 6, 10, 49, 04)]
    public class ADdIsTaxInclusiveToPromotions: Migration
    {
        public override void Up()
        {
            Database.AddColumn("Promotion", "isTaxInclusive", DbType.Boolean);
        }

        public override void Down()
        {
        }
    }
    
}
