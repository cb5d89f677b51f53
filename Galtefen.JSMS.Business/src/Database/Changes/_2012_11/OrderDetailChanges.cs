/*
 * Creates OrderDetail, holding the lines of an order with product, quantity, price and total, and
 * links each line to Order and Product. It needs the Order table from OrderChanges, so it must run
 * after that migration, and both keys are added only after the table exists.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2012_11
{
    [Migration(2012, 11, 14, 15, 7, 0)]
    public class OrderDetailChanges : Migration
    {
        public override void Up()
        {
            this.Database.AddTable("OrderDetail",
                                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                new Column("orderId", DbType.Int32),
                                new Column("productId", DbType.Int32),
                                new Column("qtyOrdered", DbType.Int32),
                                new Column("price", DbType.Currency),
                                new Column("total", DbType.Currency),
                                new Column("version", DbType.Int32));

            this.Database.AddForeignKey("FK_OrderDetail_Order", "OrderDetail", "orderId", "Order", "id");
            this.Database.AddForeignKey("FK_OrderDetail_Product", "OrderDetail", "productId", "Product", "id");


        }

        public override void Down()
        {
        }
    }
}
