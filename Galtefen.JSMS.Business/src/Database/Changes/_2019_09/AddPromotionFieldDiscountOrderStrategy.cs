/*
 * Schema migration that adds discountOrderStrategy to Promotion with a default of 1, then sets the
 * column to 1 on every row.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2019_09
{
    [Migration(2020, 1, 27, 10, 13, 0)]
    public class AddPromotionFieldDiscountOrderStrategy : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Promotion", "discountOrderStrategy", DbType.Int32, (object)1);

            // Because this Update has no condition, every existing promotion holds 1 and does not
            // rely on the default, which may apply only to new inserts.
            Database.Update("Promotion", new[] { "discountOrderStrategy" }, new object[] { 1 });
        }

        public override void Down()
        {
        }
    }
}
