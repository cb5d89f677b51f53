/*
 * Lets an order point at a customer address and a customer store. Up adds Order.customerAddressId
 * with a foreign key to CustomerAddress, creates the CustomerStore table, and then adds
 * Order.customerStoreId with a foreign key to that table.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_01
{
    [Migration(2015, 01, 28, 14, 54, 0)]
    public class AddCustomerAddressToOrder : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Order", "customerAddressId", DbType.Int32);
            Database.AddForeignKey("FK_ORder_CustomerAddress", "Order", "customerAddressId", "CustomerAddress", "id");
            
            Database.AddTable("CustomerStore",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity), 
                new Column("customerId", DbType.Int32),
                new Column("storeName", DbType.String,200),
                new Column("version", DbType.Int32),
                new Column("modifiedBy", DbType.Int32),
                new Column("modifiedTime", DbType.DateTime),
                new Column("createdBy", DbType.Int32),
                   new Column("createdTime", DbType.DateTime),
   new Column("comments", DbType.String)
                );
            // CustomerStore must already exist before FK_ORder_CustomerStore is added, which is
            // why the table is created above, before this column and key.
            Database.AddColumn("Order","customerStoreId",DbType.Int32);

            Database.AddForeignKey("FK_ORder_CustomerStore","Order","customerStoreId","CustomerStore","id");
        }

        public override void Down()
        {
            
        }
    }
}
