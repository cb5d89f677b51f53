/*
 * Creates the ReceivedOrder header table and its ReceivedOrderDetail line table, links both to
 * existing product, location, vendor and purchase order tables, and gives ProductInventoryLog a
 * receivedOrderId column. Up keeps a fixed order: each table is created before the foreign keys
 * that point from it or to it, so the detail-to-header key finds ReceivedOrder already present.
 * The referenced ProductLocation, ProductVendor, PurchaseOrder and Product tables must already
 * exist, or creating the keys fails.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_7_0
{
    [Migration(2012,7,9,10,58,0)]
    public class ReceiveOrderChanges : Migration
    {
        public override void Up()
        {
            // purchaseOrderId is nullable, so a received order need not point at a purchase order.
            // total is NOT NULL with default 0, so an insert that omits it stores 0 rather than
            // failing.
            this.Database.AddTable("ReceivedOrder",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("productLocationId", DbType.Int32, ColumnProperty.NotNull), 
                new Column("productVendorId", DbType.Int32, ColumnProperty.NotNull),
                new Column("purchaseOrderId", DbType.Int32, ColumnProperty.Null),
                new Column("roNumber", DbType.String, ColumnProperty.Null),
                new Column("billDate", DbType.DateTime ,ColumnProperty.Null),
                new Column("freight", DbType.Currency , ColumnProperty.Null),
                new Column("total", DbType.Currency , ColumnProperty.NotNull,0),
                new Column("creditBalance", DbType.Currency , ColumnProperty.Null),
                new Column("invoiceNumber", DbType.String, ColumnProperty.Null),
                new Column("version", DbType.Int32),
                new Column("modifiedBy", DbType.Int32),
                new Column("modifiedTime", DbType.DateTime),
                new Column("createdBy", DbType.Int32),
                new Column("createdTime", DbType.DateTime),
                new Column("comments", DbType.String),
                new Column("gid",DbType.Guid),
                new Column("replicatedTime", DbType.DateTime)
                );

            this.Database.AddForeignKey("FK_ReceivedOrder_ProductLocation", "ReceivedOrder", "productLocationId","ProductLocation","id");
            this.Database.AddForeignKey("FK_ReceivedOrder_ProductVendor", "ReceivedOrder", "productVendorId", "ProductVendor", "id");
            // Because purchaseOrderId is nullable, rows holding NULL pass this key; only non-null
            // values must match a PurchaseOrder id.
            this.Database.AddForeignKey("FK_ReceivedOrder_PurchaseOrder", "ReceivedOrder", "purchaseOrderId", "PurchaseOrder", "id");

            // qtyReceived and qtyOrdered are NOT NULL with default 0, so a line inserted without
            // quantities records zero instead of being rejected.
            this.Database.AddTable("ReceivedOrderDetail",
             new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("receivedOrderId", DbType.Int32, ColumnProperty.NotNull),
                new Column("productId", DbType.Int32, ColumnProperty.NotNull),
                new Column("qtyReceived", DbType.Int32, ColumnProperty.NotNull,0),
                new Column("qtyOrdered", DbType.Int32, ColumnProperty.NotNull,0),
                new Column("total", DbType.Int32 , ColumnProperty.Null),
                new Column("cost", DbType.Currency , ColumnProperty.Null),
                new Column("version", DbType.Int32),
                new Column("modifiedBy", DbType.Int32),
                new Column("modifiedTime", DbType.DateTime),
                new Column("createdBy", DbType.Int32),
                new Column("createdTime", DbType.DateTime),
                new Column("comments", DbType.String),
                new Column("gid", DbType.Guid),
                new Column("replicatedTime", DbType.DateTime)
                );

            this.Database.AddForeignKey("FK_ReceivedOrderDetail_ReceiveOrder", "ReceivedOrderDetail", "receivedOrderId", "ReceivedOrder", "id");
            this.Database.AddForeignKey("FK_ReceivedOrderDetail_Product", "ReceivedOrderDetail", "productId", "Product", "id");

            // Nullable, so existing log rows stay valid and get NULL; a NOT NULL column without a
            // default could not be added to a table that already has rows.
            this.Database.AddColumn("ProductInventoryLog", "receivedOrderId", DbType.Int32, ColumnProperty.Null);
        }

        public override void Down()
        {
        }
    }
}
