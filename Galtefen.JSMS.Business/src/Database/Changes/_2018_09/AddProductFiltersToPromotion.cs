/*
 * Schema migration that adds a productfilters text column to Promotion; the name is lower-cased by
 * ToLower, and the length is Int32.MaxValue.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_09
{
    [Migration(2022, 9, 23, 21, 37, 3)]
    public class AddProductFiltersToPromotion : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Promotion", "ProductFilters".ToLower(), DbType.String, Int32.MaxValue);
        }

        public override void Down()
        {

        }
    }
}
