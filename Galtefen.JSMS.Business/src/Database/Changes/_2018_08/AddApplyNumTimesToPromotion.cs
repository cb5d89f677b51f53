/*
 * Adds an integer ApplyUpToTimes column to Promotion. Existing promotions get no value.
 */
using System;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_08
{
    [Migration(2018,08,28,12,26,00)]
    public class AddApplyNumTimesToPromotion : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Promotion", "ApplyUpToTimes", System.Data.DbType.Int32);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
