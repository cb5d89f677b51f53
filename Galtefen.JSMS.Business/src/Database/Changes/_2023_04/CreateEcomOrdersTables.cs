/*
 * Builds the schema for e-commerce orders: an order table, its detail lines, fulfillment records
 * that tie picked quantities to a detail line and source location, and a one-row stats table.
 * Foreign keys tie orders to users, customers and locations, and tie lines to products and orders,
 * and each table is created before any key that points at it. SQL triggers then stamp the stats
 * row whenever orders or lines change, and the inventory log gains an order link that its
 * reporting view exposes.
 */
using System;
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2023_04
{
    [Migration(2023, 3, 28, 2, 0, 0)]
    public class CreateEcomOrdersTables : Migration
    {
        public override void Up()
        {
            // siteEComOrderId is the only required column besides the identity key, so every other
            // order field may stay null.
            Database.AddTable("EComOrder",
                      new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                      new Column("siteEComOrderId", DbType.Int32, ColumnProperty.NotNull),
                      new Column("type", DbType.Int32),
                      new Column("state", DbType.Int32),
                      new Column("orderNumber", DbType.String, 200),
                      new Column("orderDate", DbType.DateTime),
                      new Column("receivedDate", DbType.DateTime),
                      new Column("processingDate", DbType.DateTime),
                      new Column("pickedDate", DbType.DateTime),
                      new Column("fulfilledDate", DbType.DateTime),
                      new Column("customerId", DbType.Int32),
                      new Column("numItems", DbType.Int32),
                      new Column("tax", DbType.Currency),
                      new Column("secondaryTax", DbType.Currency),
                      new Column("subTotal", DbType.Currency),
                      new Column("Total", DbType.Currency),
                      new Column("pickedBy", DbType.Int32),
                      new Column("reservedLocationId", DbType.Int32),
                      new Column("storeValidationFailedReasons", DbType.String, Int32.MaxValue),
                      new Column("version", DbType.Int32),
                      new Column("modifiedBy", DbType.Int32),
                      new Column("modifiedTime", DbType.DateTime),
                      new Column("createdBy", DbType.Int32),
                      new Column("createdTime", DbType.DateTime),
                      new Column("comments", DbType.String));


            // These keys need the User, Customer and ProductLocation tables to exist already;
            // pickedBy, customerId and reservedLocationId stay nullable, so an order need not be
            // picked, tied to a customer or reserved.
            Database.AddForeignKey("FK_PickedBy", "EComOrder", "pickedBy", "User", "id");
            Database.AddForeignKey("FK_CustomerId", "EComOrder", "customerId", "Customer", "Id");
            Database.AddForeignKey("FL_ReservedLocationId", "EComOrder", "reservedLocationId", "ProductLocation", "Id");

            // Each line must name a product and an ordered quantity, while its eComOrderId may be
            // null.
            Database.AddTable("EComOrderDetail",
              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
              new Column("eComOrderId", DbType.Int32),
              new Column("siteOrderDetailMasterId", DbType.Int32),
              new Column("productId", DbType.Int32, ColumnProperty.NotNull),
              new Column("qtyOrdered", DbType.Int32, ColumnProperty.NotNull),
              new Column("unitSalePrice", DbType.Currency),
              new Column("unitTax", DbType.Currency),
              new Column("unitSecondaryTax", DbType.Currency),
              new Column("unitListPrice", DbType.Currency),
              new Column("version", DbType.Int32));

            Database.AddForeignKey("FK_ProductId", "EComOrderDetail", "productId", "Product", "Id");
            Database.AddForeignKey("FK_EcomOrder", "EcomOrderDetail", "ecomOrderId", "EcomOrder", "id");

            // Each fulfillment row records a quantity of one detail line taken from one location,
            // all required; fulfillmentType is a plain integer with no key behind it.
            Database.AddTable("EComOrderFulfillmentDetail",
               new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
               new Column("eComOrderId", DbType.Int32, ColumnProperty.NotNull),
               new Column("eComOrderDetailId", DbType.Int32, ColumnProperty.NotNull),
               new Column("qty", DbType.Int32, ColumnProperty.NotNull),
               new Column("pickedFromLocationId", DbType.Int32, ColumnProperty.NotNull),
               new Column("fulfillmentType", DbType.Int32, ColumnProperty.NotNull),
               new Column("version", DbType.Int32));

            // Keys to both the order and the detail line mean a fulfillment row cannot name an
            // order or line that does not exist.
            Database.AddForeignKey("FK_EcomOrder", "EComOrderFulfillmentDetail", "ecomOrderId", "EcomOrder", "id");
            Database.AddForeignKey("FK_EcomOrderDetail", "EcomOrderFulfillmentDetail", "eComOrderDetailId", "EcomOrderDetail", "id");


            // The stats id is a plain primary key without identity, so the script below inserts
            // row 1 explicitly and the triggers update only that row.
            Database.AddTable("EComOrderStats",
              new Column("id", DbType.Int32, ColumnProperty.PrimaryKey),
              new Column("lastUpdateTime", DbType.DateTime),
              new Column("version", DbType.Int32));


            // Each trigger fires once per insert, update or delete statement on its table and sets
            // lastUpdateTime to the current UTC time; EComOrderFulfillmentDetail has no trigger,
            // so its changes leave the stamp alone. The GO lines split batches because CREATE
            // TRIGGER must start its own batch.
            ScriptHelper.RunScript(Database, @"
 CREATE TRIGGER TG_EcomOrder ON EComOrder FOR UPDATE, INSERT, DELETE
 AS
 update ecomOrderStats set lastUpdateTime = getutcdate() where id = 1
 
 GO
 CREATE TRIGGER TG_EcomOrderDetail on EcomORderDetail for UPDATE, INSERt, DELETE
 AS
  update ecomOrderStats set lastUpdateTime = getutcdate() where id = 1
  GO
  INSERT INTO EComOrderStats(id,lastUpdateTime) VALUES(1, getutcdate())
");


            // The new nullable eComOrderID column must exist before the view is altered, hence the
            // batch break. The view adds ecomOrderMasterId through a left join, so logs without an
            // order still appear with a null there. Unlike the other joined tables, the order
            // contributes only its id, since EComOrder has no Gid column.
            ScriptHelper.RunScript(Database, @"

 ALTER TABLE ProductInventoryLog
   ADD eComOrderID INT REFERENCES EComOrder(id);
GO

ALTER VIEW StoreProductInventoryLog_RepV3DtoView
AS
SELECT pil.Gid,
       pil.id AS id,
       Product.Gid AS Product,
       Product.id AS ProductMasterId,
       ProductLocation.GID AS ProductLocation,
       ProductLocation.id AS ProductLocationmasterId,
       pil.inventoryAdjustmentType AS InventoryAdjustmentType,
       pil.qtyOnHand,
       pil.qtyOnHandReserved,
       pil.qtyOnOrder,
       pil.qtyOnOrderReserved,
       pil.createdTime,
       pil.posted,
       ProductInventoryAdjustment.Gid AS productinventoryadjustment,
       ProductInventoryAdjustment.id AS productInventoryAdjustmentMasterId,
	   EcomOrder.ID as ecomOrderMasterId,
       InventoryTaskDetail.gid AS InventoryTaskDetail,
       InventoryTaskDetail.id AS InventoryTaskDetailMasterId,
       PurchaseOrder.gid AS purchaseorder,
       PurchaseOrder.id AS purchaseOrderMasterId,
       ReceivedOrder.gid AS receivedorder,
       ReceivedOrder.id AS receivedOrderMasterId,
       Invoice.gid AS invoice,
       Invoice.id AS invoiceMasterId,
       modifiedBy.Gid AS modifiedBy,
       modifiedBy.id AS modifiedByMasterId,
       createdBy.Gid AS createdBy,
       createdBy.id AS createdByMasterId,
       pil.modifiedTime AS modifiedTime,
       pil.comments
FROM dbo.ProductInventoryLog pil
    LEFT OUTER JOIN dbo.Product
        ON Product.id = pil.productId
    LEFT OUTER JOIN dbo.ProductLocation
        ON ProductLocation.id = pil.productLocationId
    LEFT OUTER JOIN dbo.ProductInventoryAdjustment
        ON ProductInventoryAdjustment.id = pil.productInventoryAdjustmentId
    LEFT OUTER JOIN dbo.InventoryTaskDetail
        ON InventoryTaskDetail.id = pil.inventoryTaskDetailId
    LEFT OUTER JOIN dbo.PurchaseOrder
        ON PurchaseOrder.id = pil.purchaseOrderId
    LEFT OUTER JOIN dbo.ReceivedOrder
        ON ReceivedOrder.id = pil.receivedOrderId
	LEFT OUTER JOIN dbo.EcomOrder 
	    ON EComORder.id = pil.ecomOrderId
    LEFT OUTER JOIN dbo.Invoice
        ON Invoice.id = pil.invoiceId
    LEFT OUTER JOIN dbo.[User] modifiedBy
        ON modifiedBy.id = pil.modifiedBy
    LEFT OUTER JOIN dbo.[User] createdBy
        ON createdBy.id = pil.createdBy;

");

        }

        public override void Down()
        {

        }
    }
}
