/*
 * Extends ProductInventoryAdjustment with columns for a model version, quantity totals in and out,
 * an internal-move flag, and cost and retail totals. All six are added without NotNull, so
 * existing rows get null.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    [Migration(2018, 4, 11, 9, 11, 00)]
    public class AddColumnsToProductInventoryAdjustment: Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("ProductInventoryAdjustment", "modelVersion", DbType.Int32);
            this.Database.AddColumn("ProductInventoryAdjustment", "totalQtyOut", DbType.Int32);
            this.Database.AddColumn("ProductInventoryAdjustment", "totalQtyIn", DbType.Int32);
            this.Database.AddColumn("ProductInventoryAdjustment", "isInternalMove", DbType.Boolean);

            // DbType.Decimal is passed with no size, so precision and scale come from the
            // migrator's default type mapping.
            this.Database.AddColumn("ProductInventoryAdjustment", "totalCost", DbType.Decimal);
            this.Database.AddColumn("ProductInventoryAdjustment", "totalRetail", DbType.Decimal);
        }

        public override void Down()
        {
        }
    }
}
