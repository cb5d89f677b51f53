/*
 * Migration that adds ten columns to ProductInventoryAdjustment and changes its comments column to
 * varchar(2000). It also creates a ProductInventoryAdjustmentDetail table that holds per-product
 * quantity changes. Its migration stamp falls in September 2023, even though it sits with the
 * 2023_10 changes. Down is empty, so none of this is undone on rollback.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Galtefen.Charm.Objects.Specs.System;
using System.Data;
using System;

namespace Galtefen.JSMS.Business.Database.Changes._2023_10
{
    [Migration(2023, 9, 18, 15, 31, 11)]
    public class AddFieldsToProductInventoryAdjustments : Migration
    {
        public override void Up()
        {
            // Each AddColumn passes no column property or default value, so rows that already
            // exist get no value from this migration in the new columns.
            Database.AddColumn("ProductInventoryAdjustment", "status", DbType.Int32);
            Database.AddColumn("ProductInventoryAdjustment", "type", DbType.Int32);
            Database.AddColumn("ProductInventoryAdjustment", "inventoryImpactNotLogged", DbType.Boolean);
            Database.AddColumn("ProductInventoryAdjustment", "productLocationId", DbType.Int32);
            Database.AddColumn("ProductInventoryAdjustment", "number", DbType.String, 200);
            Database.AddColumn("ProductInventoryAdjustment", "receiveOrderId", DbType.Int32);
            Database.AddColumn("ProductInventoryAdjustment", "isPosted", DbType.Boolean);
            Database.AddColumn("ProductInventoryAdjustment", "postedDate", DbType.DateTime);
            Database.AddColumn("ProductInventoryAdjustment", "uniqueProductsIn", DbType.Int32);
            Database.AddColumn("ProductInventoryAdjustment", "uniqueProductsOut", DbType.Int32);
            // Issued as raw SQL in SQL Server ALTER COLUMN syntax instead of through the Database
            // helpers, so it depends on that dialect.
            Database.ExecuteNonQuery("alter table ProductInventoryAdjustment alter column comments varchar(2000)");


            // Detail rows point to their header through productInventoryAdjustmentId, and no
            // foreign key is declared for it. Each row carries four signed quantity deltas, for
            // on-hand, on-hand reserved, on-order and on-order reserved.
            Database.AddTable("ProductInventoryAdjustmentDetail",
                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                 new Column("productId", DbType.Int32),
                 new Column("productLocationId", DbType.Int32),
                 new Column("productInventoryAdjustmentId", DbType.Int32),
                 new Column("qtyOnHandAdjustment", DbType.Int32),
                 new Column("qtyOnHandReservedAdjustment", DbType.Int32),
                 new Column("qtyOnOrderAdjustment", DbType.Int32),
                 new Column("qtyOnOrderReservedAdjustment", DbType.Int32),
                 new Column("version", DbType.Int32)
             );
        }
        /// <summary>
        /// Left empty, so a rollback keeps the added columns, the widened comments column and the
        /// detail table.
        /// </summary>
        public override void Down() { }

    }
}
