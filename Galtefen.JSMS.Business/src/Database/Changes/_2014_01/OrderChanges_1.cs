/*
 * Gives each order a priceLevelId foreign key to PriceLevel and copies its value from the invoice
 * linked to that order.
 */
using System;
using System.Linq;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2014_01
{
    [Migration(2014, 1, 7, 13, 38, 0)]
    public class OrderChanges_1 : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("Order", "priceLevelId", DbType.Int32);
            this.Database.AddForeignKey("FK_Order_PriceLevel", "Order", "PriceLevelId", "PriceLevel", "Id");
            // Order is bracketed because it is a reserved word; an order with several invoices
            // takes the value from one of them, and an order with none keeps NULL.
            this.Database.ExecuteNonQuery(@"
update [order] 
set priceLevelId =  i.PriceLevelId
from invoice i
join [order] o on i.orderId = o.id
");
        }

        public override void Down()
        {

        }

    }

}
