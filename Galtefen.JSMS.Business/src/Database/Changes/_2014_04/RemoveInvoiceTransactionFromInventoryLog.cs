/*
 * Replaces productInventoryLog's link to an invoice transaction with a direct invoiceId. It adds
 * the column, copies each row's invoice through its transaction, drops three named indexes if
 * present, then removes the foreign key and the old column.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2014_04
{
    [Migration(2014, 4, 1, 9, 44, 0)]
    public class RemoveInvoiceTransactionFromInventoryLog : Migration
    {
        public override void Up()
        {


            this.Database.AddColumn("ProductInventoryLog", new Column("invoiceId", DbType.Int32));
            // Rows whose transaction id is NULL or matches no transaction keep a NULL invoiceId.
            this.Database.ExecuteNonQuery(@"

UPDATE PRODUCTINVENTORYLOG
		SET INVOICEID = IT.INVOICEID
		FROM PRODUCTINVENTORYLOG PIL JOIN INVOICETRANSACTION IT ON IT.ID = PIL.INVOICETRANSACTIONID
   

 
");
            // The existence checks let the drops pass where an index was never created; any index
            // using invoiceTransactionId must go first, since SQL Server rejects dropping an
            // indexed column.
            this.Database.ExecuteNonQuery(@"
IF EXISTS(SELECT * FROM sys.indexes WHERE name='IX_ProductInventoryLog_BIG' AND object_id = OBJECT_ID('ProductInventoryLog'))
   DROP INDEX productInventorylog.IX_ProductInventoryLog_BIG
");
            this.Database.ExecuteNonQuery(@"
IF EXISTS(SELECT * FROM sys.indexes WHERE name='IXM14_ProductInventoryLog_productId_66FC8' AND object_id = OBJECT_ID('ProductInventoryLog'))
   DROP INDEX productInventorylog.IXM14_ProductInventoryLog_productId_66FC8
");
            this.Database.ExecuteNonQuery(@"
IF EXISTS(SELECT * FROM sys.indexes WHERE name='iinvoiceTransactionId_ProductInventoryLog' AND object_id = OBJECT_ID('ProductInventoryLog'))
   DROP INDEX productInventorylog.iinvoiceTransactionId_ProductInventoryLog
");
            // The foreign key comes off before the column, which cannot be dropped while the
            // constraint references it.
            this.Database.RemoveForeignKey("ProductInventoryLog", "FK_productInventoryLog_invoiceTransactionId");
            this.Database.RemoveColumn("ProductInventoryLog", "invoiceTransactionId");
        }

        public override void Down()
        {
        }

    }

}
