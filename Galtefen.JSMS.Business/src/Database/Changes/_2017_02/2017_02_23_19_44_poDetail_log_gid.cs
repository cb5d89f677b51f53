/*
 * The file holds two migrations on purchase orders. AddToPO creates a PurchaseOrderLogEntry table
 * linked to PurchaseOrder and adds a ProductGid Guid column to PurchaseOrderDetail. AddToPOShip
 * adds an integer shipMethod column to PurchaseOrder. They are separate versions, and AddToPO
 * comes first by its lower stamp.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2017_02
{
    [Migration(2017, 2, 23, 19, 44, 1)]
    public class AddToPO : Migration
    {
        public override void Up()
        {


            // The columns are built as locals and then passed to AddTable in the order they take
            // in the new table.
            Column POLog_Id = new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity);
            Column POLog_Version = new Column("version", DbType.Int32);
            Column POLog_Gid = new Column("gid", DbType.Guid);
            Column POLog_TimeStamp = new Column("timeStamp", DbType.DateTime);
            Column POLog_Message = new Column("message", DbType.String, 500);


            Column POLog_POID = new Column("purchaseOrderId", DbType.Int32);

            Database.AddTable("PurchaseOrderLogEntry", POLog_Id, POLog_Version, POLog_Gid, POLog_TimeStamp, POLog_Message, POLog_POID);


            // This runs after the table is created; from then on each non-null purchaseOrderId
            // must match an id in PurchaseOrder, and a referenced order cannot be deleted.
            Database.AddForeignKey("FK_PurchaseOrderLog_PO", "PurchaseOrderLogEntry", "purchaseOrderId", "PurchaseOrder", "id");


            Database.AddColumn("PurchaseOrderDetail", "ProductGid", DbType.Guid);

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
    /// <summary>
    /// This is a separate class with a later stamp, so shipMethod is applied as its own version
    /// after AddToPO.
    /// </summary>
    [Migration(2017, 2, 23, 19, 55, 1)]
    public class AddToPOShip : Migration
    {
        public override void Up()
        {


            Database.AddColumn("PurchaseOrder", "shipMethod", DbType.Int32, 0);


        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
