/*
 * Removes productInventoryLog rows whose purchase-order or received-order id points at no existing
 * order, then adds a foreign key for each of those columns. Each delete runs just before its
 * constraint is added, because SQL Server checks existing rows when a foreign key is added and
 * refuses the constraint if any row breaks it.
 */
using Galtefen.JSMS.Business.Database;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12 {
	[Migration(2012, 8, 6, 11, 0, 0)]
	public class PO_RO_DB_FIXES : Migration {
        public override void Up()
        {
            // Rows with a null purchaseOrderId are kept; only non-null ids missing from
            // purchaseOrder are removed.
            Database.ExecuteNonQuery(@"
                delete from productInventoryLog
                WHERE purchaseOrderId is not null
                AND   purchaseOrderId not in (select id from purchaseOrder)
            ");

            Database.ExecuteNonQuery(@"
                alter table productInventoryLog
                add constraint    FK_ProductInventoryLogPurchaseORderId foreign key (purchaseorderId) references purchaseORder(id)
            ");

            // Same orphan cleanup as above, this time for receivedOrderId against receivedOrder.
            Database.ExecuteNonQuery(@"
                delete from productInventoryLog
                where receivedORderId is not null
                and receivedORderId not in (select id from receivedORder)
            ");

            Database.ExecuteNonQuery(@"
                alter table productInventoryLog
                add constraint FK_ProductInventoryLogReceivedORderId foreign key (receivedOrderId) references receivedOrder(id)
            ");
		}

        public override void Down()
        {
		}
	}
}
