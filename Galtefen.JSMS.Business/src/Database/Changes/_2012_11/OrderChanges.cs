/*
 * Creates the Order table, links it to Customer, and gives Invoice a nullable orderId that refers
 * to an order. The table must exist before its Customer key is added, and the Invoice column must
 * exist before its key to Order.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2012_11
{
    [Migration(2012, 11, 14, 11, 27, 10)]
    public class OrderChanges : Migration
    {
        public override void Up()
        {
            // orderNumber and customerOrderNumber are strings sized 600; no other column here sets
            // nullability.
            this.Database.AddTable("Order",
                                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                 new Column("gid", DbType.Guid),
                                 new Column("customerId", DbType.Int32),
                                 new Column("orderNumber", DbType.String, 600),
                                 new Column("customerOrderNumber", DbType.String, 600),
                                 new Column("orderDate", DbType.DateTime),
                                 new Column("status", DbType.Int32),
                                 new Column("version", DbType.Int32),
                                 new Column("modifiedBy", DbType.Int32),
                                 new Column("modifiedTime", DbType.DateTime),
                                 new Column("createdBy", DbType.Int32),
                                 new Column("createdTime", DbType.DateTime),
                                 new Column("comments", DbType.String));

            this.Database.AddForeignKey("FK_Customer_Order", "Order", "customerId", "Customer", "id");

            // Nullable, so invoices already in the table, and any later invoice without an order,
            // stay valid under the key added next.
            this.Database.AddColumn("Invoice", new Column("orderId", DbType.Int32, ColumnProperty.Null));
            this.Database.AddForeignKey("FK_Invoice_OriderId", "Invoice", "orderId", "Order", "Id");

        }

        public override void Down()
        {
        }
    }
}
